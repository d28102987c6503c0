// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject in UnityEngine): a small
// stand-in phone answering the Java calls the game makes - the current activity, its package
// manager and installed packages (Engine.InstalledPackages), and the share intent with its chooser;
// startActivity prints what would be shared, and the share sheet takes the app's focus for a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        const string ExtraIntent = "android.intent.extra.INTENT", ExtraText = "android.intent.extra.TEXT";

        readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        List<string> packages;

        /// <summary>
        /// This stub only records the class name. Unity's constructor creates an instance of the
        /// Java class; here no Java object exists, and every answer comes from the switches below.
        /// </summary>
        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T Get<T>(string fieldName) => (T)fields[fieldName];
        public T GetStatic<T>(string fieldName) => (T)StaticField(fieldName);
        public void Call(string methodName, params object[] args) => Answer(methodName, args);
        public T Call<T>(string methodName, params object[] args) => (T)Answer(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => (T)Answer(methodName, args);

        object StaticField(string fieldName)
        {
            switch (className + "." + fieldName)
            {
                case "com.unity3d.player.UnityPlayer.currentActivity": return new AndroidJavaObject("android.app.Activity");
                case "android.content.Intent.ACTION_SEND": return "android.intent.action.SEND";
                case "android.content.Intent.EXTRA_TEXT": return ExtraText;
                default: throw new Exception("java.lang.NoSuchFieldError: " + className + "." + fieldName);
            }
        }

        /// <summary>
        /// Any class and method pair not listed throws a plain Exception named after the Java
        /// error, whereas Unity forwards the call to Java.
        /// </summary>
        object Answer(string methodName, object[] args)
        {
            switch (className + "." + methodName)
            {
                case "android.app.Activity.getPackageManager":
                    return new AndroidJavaObject("android.content.pm.PackageManager");
                case "android.content.pm.PackageManager.getInstalledPackages":
                    return new AndroidJavaObject("java.util.List") { packages = Engine.InstalledPackages };
                case "java.util.List.size":
                    return packages.Count;
                case "java.util.List.get":
                    return new AndroidJavaObject("android.content.pm.PackageInfo") { fields = { ["packageName"] = packages[(int)args[0]] } };
                case "android.content.Intent.setAction":
                case "android.content.Intent.setType":
                case "android.content.Intent.setPackage":
                    fields[methodName] = args[0];
                    return this;
                case "android.content.Intent.putExtra":
                    fields[(string)args[0]] = args[1];
                    return this;
                case "android.content.Intent.createChooser":
                    return new AndroidJavaObject("android.content.Intent") { fields = { [ExtraIntent] = args[0] } };
                case "android.app.Activity.startActivity":
                    var intent = (AndroidJavaObject)((AndroidJavaObject)args[0]).fields[ExtraIntent];
                    Console.WriteLine("Share to " + intent.fields["setPackage"] + ": " + intent.fields[ExtraText]);
                    Engine.StartActivity();
                    return null;
                default:
                    throw new Exception("java.lang.NoSuchMethodError: " + className + "." + methodName);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
