using System;
using System.IO;
using System.Linq;
using AdMobAndUnity;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh player with the example's scenes, as a first run of the game.</summary>
public abstract class GameTest
{
    static GameTest() => Scenes.Register();

    readonly StringWriter console = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        AdsManager.Instance = new AdsManager();
        adInitialize.initializeOnce = true;
        GameManager.nextpressed = false;
        Console.SetOut(console);
    }

    /// <summary>What the game and its stand-ins printed so far.</summary>
    protected string Said => console.ToString();
    protected static AdsManager Ads => AdsManager.Instance;

    /// <summary>How many active objects have that name.</summary>
    protected static int Count(string name) => UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == name);

    protected static void Run(float seconds) => Scenes.Run(seconds);

    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Run(0.3f);
    }

    /// <summary>Plays a level the way a player reaches it: MainMenu first, with that car selected.</summary>
    protected static GameObject PlayLevel(int level, int car = 1)
    {
        PlayerPrefs.SetInt("SelectedCar", car);
        Load("MainMenu");
        PlayerPrefs.SetInt("Level", level);
        Load("Level " + level);
        return GameManager.instance.player;
    }

    /// <summary>The forward axis of from points at target.</summary>
    protected static void AssertFaces(Transform from, Transform target)
    {
        Vector3 to = target.position - from.position;
        Vector3 forward = from.rotation * Vector3.forward;
        Assert.True(Vector3.Distance(forward, to * (1 / Vector3.Distance(to, Vector3.zero))) < 0.01f);
    }

    /// <summary>The physics contact between the player's car and another object.</summary>
    protected static void Contact(GameObject car, string message, string other)
    {
        var target = GameObject.Find(other);
        car.SendMessage(message, message == "OnCollisionEnter" ? new Collision(target) : (object)target.GetComponent<Collider>());
    }
}
