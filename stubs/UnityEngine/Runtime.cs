// Stand-in for the Unity engine (UnityEngine), not Unity itself: time, saved settings, the application,
// input and audio, with Unity's names. What the engine would show or play is printed as a line.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// The frame's length times timeScale.
        /// </summary>
        public static float deltaTime;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// A key never set reads as 0.
        /// </summary>
        public static int GetInt(string key)
        {
            int value;
            return Host.Prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Host.Prefs[key] = value;
        }
    }

    public class AsyncOperation
    {
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate;

        /// <summary>
        /// Replaces the scene with a fresh build of the named one before the next frame.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            Host.Scene = name;
            return new AsyncOperation();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Host.Quit = true;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Host.Keys.Contains(key);
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (!AudioListener.pause)
                Console.WriteLine("sound " + clip.name);
        }
    }
}
