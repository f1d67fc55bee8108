using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is global state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What a player sees, read the way the host's show reads it.</summary>
static class Play
{
    /// <summary>What the game prints while the action runs.</summary>
    public static string Output(Action action)
    {
        var before = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(before);
        }
        return output.ToString();
    }

    public static float Alpha(string name)
    {
        return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
    }

    public static bool ButtonOn(string name)
    {
        return GameObject.Find(name).GetComponent<tk2dButton>().enabled;
    }

    public static Vector3 Position(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    /// <summary>Plays the leg scene up to its wire view.</summary>
    public static void OpenWireView()
    {
        Host.Load(9);
        Host.Tap("tube_button");
        Host.Wait(2f);
        Host.Tap("pipe_button");
        Host.Wait(2f);
        Host.Tap("wire_button");
        Host.Wait(3.05f);
    }

    /// <summary>Drags the laser onto each spot in turn; a drilled spot's collider is gone.</summary>
    public static void Drill(int first, int last)
    {
        for (int spot = first; spot <= last; spot++)
        {
            Host.Drag("lazer", 0f, 0f);
            Assert.Null(GameObject.Find("collider" + spot).GetComponent<BoxCollider2D>());
            Host.Wait(5.4f);
        }
    }

    /// <summary>Taps the back button and expects that level.</summary>
    public static void Back(int level, int previous)
    {
        Host.Load(level);
        Host.Tap("back_button");
        Assert.Equal(previous, Application.loadedLevel);
    }
}
