// Stand-in for Firebase Analytics (Firebase.Analytics), written from the calls the game makes.
// A plain stand-in: there is no analytics service; each event is written to the log (standard error).
using UnityEngine;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, string parameterName, long parameterValue)
        {
            Debug.Log("Analytics: " + name + " " + parameterName + "=" + parameterValue);
        }
    }
}
