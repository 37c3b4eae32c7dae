using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game for one test: the scripts' static state cleared as a new process
/// has it, no saved PlayerPrefs, the output captured, and commands played as play/ plays them.
/// </summary>
public sealed class Game : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    int printed;

    public Game(string scene = "main1", bool keepPrefs = false)
    {
        foreach (Type type in typeof(an_banh).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public))
                if (!field.IsInitOnly && !field.IsLiteral)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        if (!keepPrefs)
            File.Delete("PlayerPrefs.txt");
        Console.SetOut(output);
        Scenes.Register();
        Engine.Boot(scene);
    }

    /// <summary>Plays the commands and returns what was printed since the last call.</summary>
    public string Play(params string[] commands)
    {
        foreach (string command in commands)
            Commands.Run(command);
        string text = output.ToString().Substring(printed);
        printed += text.Length;
        return text;
    }

    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        Transform found = GameObject.Find(names[0]).transform;
        for (int i = 1; i < names.Length; i++)
            found = found.FindChild(names[i]);
        return found.gameObject;
    }

    /// <summary>The mouth of the customer who is waiting, or null when none is.</summary>
    public static string Mouth()
    {
        foreach (Transform customer in GameObject.Find("Nhan_Vat").transform)
            if (customer.gameObject.activeSelf)
                foreach (Transform part in customer)
                    if (part.name.StartsWith("mieng_") && part.name.EndsWith("_1"))
                        return part.name;
        return null;
    }

    public static bool Clickable(string name)
    {
        return GameObject.Find(name).GetComponent<Collider2D>().enabled;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
