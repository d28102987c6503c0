// Stand-in for Unity's platform services (UnityEngine): Application, Screen, Debug, Resources with
// TextAsset, and JsonUtility. The device is a 1080 x 2340 phone (not the editor) whose language is
// the process's UI culture; Resources are the json files in the Resources folder beside the binaries.
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The folder for the game's saved data; the host sets it.</summary>
        public static string persistentDataPath { get; set; }

        public static bool isEditor => false;

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "tr": return SystemLanguage.Turkish;
                    case "es": return SystemLanguage.Spanish;
                    case "en": return SystemLanguage.English;
                    case "ja": return SystemLanguage.Japanese;
                    case "ru": return SystemLanguage.Russian;
                    case "it": return SystemLanguage.Italian;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "nl": return SystemLanguage.Dutch;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);

        /// <summary>Sets Engine.QuitRequested; the host ends on it.</summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    public enum SystemLanguage { Dutch, English, French, German, Italian, Japanese, Russian, Spanish, Turkish, Unknown }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 2340;
    }

    /// <summary>Writes to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    public class Sprite : Object { }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        /// <summary>
        /// A TextAsset is read from Resources/path.json beside the binaries (null when there is no
        /// such file). The art is not here: a Sprite is a blank one named after its path.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(Sprite)) return new Sprite { name = path };
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    /// <summary>Fills the public fields of T from the json.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}
