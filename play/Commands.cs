using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's input: click, drag, wait and look, each followed by one frame.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string command = words[0];
        if (command == "click" && words.Length == 2)
            Click(words[1]);
        else if (command == "drag" && words.Length == 3)
            Drag(words[1], words[2]);
        else if (command == "wait" && words.Length == 2)
            Wait(words[1]);
        else if (command == "look" && words.Length <= 2)
            Look(words.Length == 2 ? words[1] : null);
        else
            Console.WriteLine("unknown command: " + line.Trim() + " (click NAME, drag NAME ONTO, wait SECONDS, look [NAME], quit)");
        Engine.Frame();
    }

    static void Click(string name)
    {
        if (Press(name))
            Engine.Release();
    }

    static void Drag(string name, string onto)
    {
        GameObject target = GameObject.Find(onto);
        if (target == null)
        {
            Console.WriteLine("no active object named " + onto);
            return;
        }
        if (!Press(name))
            return;
        Engine.Drag(target.transform.position);
        if (!Engine.Drop(target))
            Console.WriteLine(onto + " can't take the drop");
        Engine.Release();
    }

    static bool Press(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
            Console.WriteLine("no active object named " + name);
        else if (!Engine.Press(go))
            Console.WriteLine(name + " can't take the click");
        else
            return true;
        return false;
    }

    static void Wait(string seconds)
    {
        float time;
        if (!float.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out time) || time < 0)
        {
            Console.WriteLine("wait takes a number of seconds");
            return;
        }
        for (int i = (int)Math.Round(time / Time.deltaTime); i > 0; i--)
            Engine.Frame();
    }

    static void Look(string name)
    {
        if (name == null)
        {
            foreach (GameObject root in Engine.Roots())
                if (root.activeSelf)
                    Print(root, 0);
            return;
        }
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            Console.WriteLine("no active object named " + name);
            return;
        }
        Console.WriteLine("position " + go.transform.position + ", scale " + go.transform.localScale);
        Print(go, 0);
    }

    static void Print(GameObject go, int depth)
    {
        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        string sprite = renderer != null && renderer.sprite != null ? " [" + renderer.sprite.name + "]" : "";
        Console.WriteLine(new string(' ', depth * 2) + go.name + sprite);
        foreach (Transform child in go.transform)
            if (child.gameObject.activeSelf)
                Print(child.gameObject, depth + 1);
    }
}
