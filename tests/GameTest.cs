using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player afresh (empty prefs, the menu scene) and drives the game's scripts
// through the start's own commands.
public abstract class GameTest : IDisposable
{
    private readonly Host host = new Host();
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Engine.Reset();
        Console.SetOut(output);
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Output { get { return output.ToString(); } }

    // Runs the commands and checks that none failed and no script threw.
    protected void Run(string commands)
    {
        int from = output.GetStringBuilder().Length;
        host.Run(commands);
        string said = output.ToString().Substring(from);
        Assert.False(said.Contains("error:") || said.Contains("exception:"), said);
    }

    protected static GameObject Obj(string name) { return Engine.Find(name); }

    protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }

    protected static string Label(string name)
    {
        return Obj(name).GetComponent<Text>()?.text ?? Obj(name).GetComponent<TextMesh>().text;
    }

    protected static Color Colour(string name) { return Get<TextMesh>(name).color; }

    // Objects of the given component for each field, set into that field of the owner's TYPE.
    protected static string Fields(string owner, string type, string component, params string[] fields)
    {
        return string.Concat(fields.Select(f => "new " + f + "\nadd " + f + " " + component + "\nset " + owner + " " + type + "." + f + " @" + f + "\n"));
    }

    protected static string Scene() { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
}
