// Stand-in for the Unity engine's player loop, not Unity API: the calls that a host program makes to
// register scenes, run frames and deliver car contacts to the game's scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Call
        {
            public MonoBehaviour Target;
            public string Method;
            public float Due;
        }

        /// <summary>
        /// Each scene by name, as code that builds its objects.
        /// </summary>
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>
        /// Every object of the current scene, in the order of building.
        /// </summary>
        public static List<GameObject> Objects = new List<GameObject>();
        public static Dictionary<string, int> Prefs = new Dictionary<string, int>();
        public static HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static bool Quit;
        internal static string Scene;
        internal static float Clock;
        internal static List<Call> Invokes = new List<Call>();
        internal static List<Object> Doomed = new List<Object>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// One frame: a pending scene load, Awake, Start and Update on the scripts of active objects,
        /// the Invoke runs that are due, and last the objects destroyed in the frame.
        /// </summary>
        public static void Frame(float seconds)
        {
            if (Scene != null)
                Load();
            Time.deltaTime = seconds * Time.timeScale;
            Clock += Time.deltaTime;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects.ToArray())
                scripts.AddRange(gameObject.GetComponents<MonoBehaviour>());
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.awoken && script.gameObject.activeInHierarchy)
                {
                    script.awoken = true;
                    Send(script, "Awake");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && script.enabled && script.gameObject.activeInHierarchy)
                    Send(script, "Update");
            }
            foreach (Call call in Invokes.ToArray())
            {
                if (Time.timeScale > 0 && call.Due <= Clock && Invokes.Remove(call))
                    Send(call.Target, call.Method);
            }
            foreach (Object obj in Doomed.ToArray())
                Remove(obj);
            Doomed.Clear();
        }

        /// <summary>
        /// The car enters the trigger, while both are active and the trigger's collider is enabled.
        /// </summary>
        public static void Trigger(GameObject trigger, GameObject car)
        {
            Collider collider = trigger.GetComponent<Collider>();
            if (collider == null || !collider.enabled || !trigger.activeInHierarchy || !car.activeInHierarchy)
                return;
            foreach (MonoBehaviour script in trigger.GetComponents<MonoBehaviour>())
                Send(script, "OnTriggerEnter", car.GetComponent<Collider>());
        }

        static void Load()
        {
            string name = Scene;
            Scene = null;
            Objects.Clear();
            Invokes.Clear();
            Doomed.Clear();
            Console.WriteLine("load " + name);
            Scenes[name]();
        }

        static void Remove(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
                Invokes.RemoveAll(call => call.Target == component);
                return;
            }
            GameObject gameObject = (GameObject)obj;
            gameObject.transform.parent = null;
            foreach (Transform child in gameObject.transform.children.ToArray())
                Remove(child.gameObject);
            Objects.Remove(gameObject);
            Invokes.RemoveAll(call => call.Target.gameObject == gameObject);
        }

        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            (Type, string) key = (script.GetType(), method);
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
                methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(script, args);
        }
    }
}
