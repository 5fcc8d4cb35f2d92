// The engine's part for the game: registers its two scenes with the stand-in engine, starts on
// "Loading", runs frames of 1/60 s and turns typed lines into taps, car contacts, key presses and waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// One frame is 1/60 s. Every command that advances time runs whole frames of this length, so a
    /// wait is rounded to a count of frames.
    /// </summary>
    const float Frame = 1f / 60f;
    /// <summary>
    /// Holds the paths of the objects that were active after the previous command. Report prints
    /// only what differs from this list.
    /// </summary>
    static List<string> shown = new List<string>();
    /// <summary>
    /// Holds a copy of Host.Prefs taken after the previous command, so only keys whose value has
    /// changed since then are printed.
    /// </summary>
    static Dictionary<string, int> saved = new Dictionary<string, int>();

    public static void Main(string[] args)
    {
        Launch();
        // A first argument is opened as a file of commands. With no argument, lines come from
        // standard input.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        // Reading stops at end of input or as soon as Host.Quit is set, which Application.Quit
        // does.
        while (!Host.Quit && (line = input.ReadLine()) != null)
            Command(line);
    }

    public static void Launch()
    {
        Host.Scenes["Loading"] = Scenes.Loading;
        Host.Scenes["Scene"] = Scenes.Scene;
        // Both builders are registered first so that a later LoadLevelAsync("Scene") can find its
        // code. The load of "Loading" is only queued here; it runs in the first frame that a
        // command advances.
        Application.LoadLevelAsync("Loading");
    }

    /// <summary>
    /// Runs one typed line, then prints each object switched on or off and each changed saved key.
    /// </summary>
    public static void Command(string line)
    {
        // Runs of spaces collapse, so "wait   2" means the same as "wait 2". A blank line does
        // nothing and prints no report.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string arg = words.Length > 1 ? words[1] : "";
        float seconds;
        KeyCode key;
        if (words[0] == "tap")
        {
            Tap(arg);
            // The tapped method runs before this single frame, so what it changes is visible to
            // Update and to due Invoke calls in the same report.
            Host.Frame(Frame);
        }
        else if (words[0] == "touch" && words.Length == 3)
        {
            // Both names are looked up even when the first is missing, so each missing object
            // prints its own line. No frame runs here, so the effects of the contact show after
            // the next wait.
            GameObject trigger = Find(words[1]), car = Find(words[2]);
            if (trigger != null && car != null)
                Host.Trigger(trigger, car);
        }
        else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // For example, "wait 1.05" gives 1.05 / (1/60) = 63 frames. A time under half a frame
            // gives none.
            for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
                Host.Frame(Frame);
        }
        else if (words[0] == "key" && Enum.TryParse(arg, out key))
        {
            // The key is held for exactly one frame, so Input.GetKey sees it once. It is cleared
            // before the next command.
            Host.Keys.Add(key);
            Host.Frame(Frame);
            Host.Keys.Clear();
        }
        else if (words[0] == "net" && (arg == "on" || arg == "off"))
            Application.internetReachability = arg == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        else if (words[0] == "show")
            Show(Find(arg));
        else
            Console.WriteLine("unknown command: " + line);
        // The report runs after every non-blank line, including an unknown command.
        Report();
    }

    /// <summary>
    /// A UI button press: the public method of the named script on an active object, in the frame
    /// that the command runs.
    /// </summary>
    static void Tap(string name)
    {
        // "ButtonsCode.Play" splits into a type name and a method name. A name without exactly one
        // dot finds no method.
        string[] parts = name.Split('.');
        // Objects are searched in the order they were built. The first component on an active
        // object whose type name matches is used, whether or not that component is enabled.
        Component script = Host.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
            .FirstOrDefault(c => c.GetType().Name == parts[0]);
        // GetMethod without binding flags only finds public methods. Invoke passes no arguments.
        MethodInfo method = script == null || parts.Length != 2 ? null : script.GetType().GetMethod(parts[1]);
        if (method == null)
            Console.WriteLine("no button " + name + " on an active object");
        else
            method.Invoke(script, null);
    }

    static void Show(GameObject gameObject)
    {
        if (gameObject == null)
            return;
        Console.WriteLine(Path(gameObject) + " position " + gameObject.transform.localPosition + " rotation " + gameObject.transform.localEulerAngles);
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            // Collider does not derive from Behaviour here, so its enabled flag has to be read
            // separately.
            Behaviour behaviour = component as Behaviour;
            Collider collider = component as Collider;
            Console.WriteLine("  " + component.GetType().Name
                + (behaviour != null ? " enabled " + behaviour.enabled : collider != null ? " enabled " + collider.enabled : "")
                + (component is Rigidbody ? " isKinematic " + ((Rigidbody)component).isKinematic : "")
                + (component is Text ? " text " + ((Text)component).text : ""));
        }
    }

    /// <summary>
    /// The active object of that name, or null after saying there is none.
    /// </summary>
    public static GameObject Find(string name)
    {
        // Only active objects count. A name shared by several objects resolves to the first active
        // one, and an inactive object is reported as missing.
        GameObject found = Host.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (found == null)
            Console.WriteLine("no active object " + name);
        return found;
    }

    public static string Path(GameObject gameObject)
    {
        Transform parent = gameObject.transform.parent;
        // Names are joined from the root down. For example, Lock3 under LevelsPannel under Canvas
        // gives "Canvas/LevelsPannel/Lock3".
        return parent == null ? gameObject.name : Path(parent.gameObject) + "/" + gameObject.name;
    }

    static void Report()
    {
        List<string> now = Host.Objects.Where(o => o.activeInHierarchy).Select(Path).ToList();
        // A "-" line is an object that went inactive or was destroyed, and a "+" line is one that
        // became active. Except compares path strings and drops duplicates.
        foreach (string path in shown.Except(now))
            Console.WriteLine("-" + path);
        foreach (string path in now.Except(shown))
            Console.WriteLine("+" + path);
        shown = now;
        foreach (KeyValuePair<string, int> pref in Host.Prefs)
        {
            // A key missing from the previous copy reads as 0, so a new key set to 0 prints
            // nothing.
            if (saved.GetValueOrDefault(pref.Key) != pref.Value)
                Console.WriteLine(pref.Key + "=" + pref.Value);
        }
        saved = new Dictionary<string, int>(Host.Prefs);
    }
}
