/*
 * Base class for the xUnit game tests. Each test's constructor resets PlayerLoop, PlayerPrefs and
 * held input, then builds a fresh bd component and a hero tagged Player. Static helpers build
 * scene objects, send the mouse and trigger messages the scripts react to, and read animator state
 * or collider flags back for assertions.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    protected readonly BD bd;
    protected readonly GameObject hero;

    protected GameTest()
    {
        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();
        Input.held.Clear();
        bd = new GameObject("BD").AddComponent<BD>();
        hero = Thing("Player");
    }

    // A scene object with the components the scripts look up on what they are given.
    protected static GameObject Thing(string tag = "Untagged", bool active = true)
    {
        var go = new GameObject(tag) { tag = tag };
        go.AddComponent<Animator>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<AudioSource>();
        go.SetActive(active);
        return go;
    }

    protected static T Thing<T>(params object[] fields) where T : Component, new() => Thing().Add<T>(fields);
    protected static AudioSource Sound() => new GameObject().AddComponent<AudioSource>();
    protected static Text Label() => new GameObject().AddComponent<Text>();
    /// <summary>
    /// Labels(3) gives three separate Text components, each on its own new GameObject.
    /// </summary>
    protected static Text[] Labels(int n) => Array.ConvertAll(new int[n], _ => Label());
    protected static string State(GameObject go) => go.GetComponent<Animator>().state;
    protected static bool Solid(GameObject go) => go.GetComponent<BoxCollider2D>().enabled;
    protected static void Click(Component c) => c.gameObject.SendMessage("OnMouseDown");
    protected static void Touch(Component c, GameObject who) => c.gameObject.SendMessage("OnTriggerEnter2D", who.GetComponent<Collider2D>());

    /// <summary>
    /// Captures what action writes to Console.Out; the finally block restores the previous writer
    /// even when action throws.
    /// </summary>
    protected static string Output(Action action)
    {
        var was = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(was); }
        return output.ToString();
    }
}
