using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as a player would, through the example's host and its two scenes.
/// </summary>
static class Play
{
    static StringWriter output;

    /// <summary>
    /// As at a new start of the program: every static of the engine, the game and the host back to
    /// its first value, and nothing saved.
    /// </summary>
    public static void Fresh()
    {
        foreach (Type type in new[] { typeof(Host), typeof(ButtonsCode), typeof(Program) }.SelectMany(t => t.Assembly.GetTypes()))
        {
            if (type.IsGenericTypeDefinition)
                continue;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null)
            {
                // Reflection no longer runs a type initializer twice; a call from emitted code does.
                DynamicMethod rerun = new DynamicMethod("Rerun", null, Type.EmptyTypes, type.Module, true);
                rerun.GetILGenerator().Emit(OpCodes.Call, type.TypeInitializer);
                rerun.GetILGenerator().Emit(OpCodes.Ret);
                rerun.Invoke(null, null);
            }
        }
        output = new StringWriter();
        Console.SetOut(output);
    }

    /// <summary>
    /// A fresh launch, one second in: the main menu.
    /// </summary>
    public static string Menu()
    {
        Fresh();
        Program.Launch();
        return Run("wait 1");
    }

    /// <summary>
    /// Level n from the level panel, the wait in seconds after the pick; by five its intro is over and
    /// the race on.
    /// </summary>
    public static void Level(int n, string wait = "5")
    {
        Menu();
        Run("tap ButtonsCode.Play", "wait 2", "tap SelectLevel.Level" + n, "wait " + wait);
    }

    /// <summary>
    /// The player through the start line and the finish, and the win sequence played out.
    /// </summary>
    public static string Win()
    {
        return Run("touch StartPoint Prado", "wait 1.05", "touch FinishPoint Prado", "wait 5");
    }

    /// <summary>
    /// What the commands printed.
    /// </summary>
    public static string Run(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string line in lines)
            Program.Command(line);
        return output.ToString().Substring(from);
    }

    public static GameObject Get(string path)
    {
        return Host.Objects.FirstOrDefault(o => Program.Path(o) == path);
    }

    public static bool On(string path)
    {
        GameObject gameObject = Get(path);
        return gameObject != null && gameObject.activeInHierarchy;
    }

    /// <summary>
    /// The names of the levels that are active.
    /// </summary>
    public static string[] Levels()
    {
        return Enumerable.Range(1, 10).Select(i => "Level" + i).Where(On).ToArray();
    }

    public static int Count(string text, string part)
    {
        return text.Split('\n').Count(line => line.Contains(part));
    }
}
