// The example: plays the engine's part for the album scripts. It builds each scene in code, runs
// two simulated seconds of frames through the stand-in's loop after each typed line, loads the
// level that the scripts ask for and prints the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Load("menu");
        Settle();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            try
            {
                if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                    Console.WriteLine("can't follow: " + line);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            Settle();
        }
    }

    // `swipe NAME`, `OBJECT METHOD [INT ...]` (a button) or `CLASS METHOD [INT ...]` (the game's code).
    static bool Command(string[] words)
    {
        if (words.Length == 2 && words[0] == "swipe")
        {
            GameObject item = Scenes.Find(words[1]);
            item?.transform.SetAsLastSibling();
            return item != null;
        }
        if (words.Length < 2 || !words.Skip(2).All(w => int.TryParse(w, out _)))
            return false;
        object[] args = words.Skip(2).Select(w => (object)int.Parse(w)).ToArray();
        Type[] types = args.Select(a => typeof(int)).ToArray();
        GameObject target = Scenes.Find(words[0]);
        bool done = false;
        if (target != null)
        {
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
                done |= Invoke(b.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance, null, types, null), b, args);
            return done;
        }
        Type type = typeof(menuScripts).Assembly.GetType(words[0]);
        return type != null && Invoke(type.GetMethod(words[1], BindingFlags.Public | BindingFlags.Static, null, types, null), null, args);
    }

    static bool Invoke(MethodInfo method, object target, object[] args)
    {
        if (method == null)
            return false;
        object result = method.Invoke(target, args);
        if (method.ReturnType != typeof(void))
            Console.WriteLine(result);
        return true;
    }

    // Runs the given number of frames, 0.02 s each.
    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            EngineLoop.Step();
    }

    // Two seconds of frames, then the level asked for, if any, with two seconds of its own; then
    // the scene is printed.
    static void Settle()
    {
        Frames(100);
        string level = Application.levelAsked;
        Application.levelAsked = null;
        if (level != null)
        {
            if (Scenes.Load(level))
                Frames(100);
            else
                Console.WriteLine("there is no scene " + level);
        }
        Console.WriteLine("scene " + Scenes.current);
        foreach (GameObject o in EngineLoop.objects)
        {
            if (o.transform.parent == null)
                Print(o, "  ");
        }
    }

    // An active object with its text, sprite, scroll value, and position and scale where not the default.
    static void Print(GameObject o, string indent)
    {
        if (!o.activeSelf)
            return;
        string line = indent + o.name;
        Text text = o.GetComponent<Text>();
        if (text != null)
            line += " \"" + text.text + "\"";
        Image image = o.GetComponent<Image>();
        if (image != null && image.sprite != null)
            line += " sprite " + image.sprite.name;
        Scrollbar bar = o.GetComponent<Scrollbar>();
        if (bar != null)
            line += " value " + bar.value;
        Transform t = o.transform;
        if (!t.localPosition.Equals(new Vector3(0f, 0f, 0f)))
            line += " at " + t.localPosition;
        if (!t.localScale.Equals(new Vector3(1f, 1f, 1f)))
            line += " scale " + t.localScale;
        Console.WriteLine(line);
        for (int i = 0; i < t.childCount; i++)
            Print(t.GetChild(i).gameObject, indent + "  ");
    }
}
