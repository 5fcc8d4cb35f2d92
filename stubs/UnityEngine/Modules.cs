// Stand-in for Unity's UI, scene management and analytics modules, not Unity itself; an analytics event
// is printed, not sent.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Application.LoadLevelAsync(sceneName);
        }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("analytics " + customEventName + " " + string.Join(" ", eventData));
            return AnalyticsResult.Ok;
        }
    }
}
