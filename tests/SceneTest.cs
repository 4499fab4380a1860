using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Xunit;

// The engine is static: one test at a time, each on a fresh app run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests read off the phone's screen.
/// </summary>
public class SceneTest
{
    protected static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    protected static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string Text(string name)
    {
        return Get<TextMeshProUGUI>(name).text;
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    /// <summary>
    /// The falling (or rising) shapes spawned so far.
    /// </summary>
    protected static List<GameObject> Shapes()
    {
        return Engine.objects.FindAll(o => o.tag == "Enemy" && o.name.EndsWith("(Clone)"));
    }

    /// <summary>
    /// What the game writes to the console while the action runs.
    /// </summary>
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Frames until the condition holds, for at most that many seconds.
    /// </summary>
    protected static bool WaitFor(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / Engine.frame && !condition(); i++)
        {
            Engine.Frame();
        }
        return condition();
    }

    /// <summary>
    /// Watches the shop's reward videos, 20 coins each.
    /// </summary>
    protected static void Videos(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Phone.Click("Video");
        }
    }
}
