using System;
using System.IO;
using UnityEngine;

// Runs the example's scene and steps, as the game runs in the example.
static class Play
{
    public static void Steps(params string[] steps)
    {
        foreach (var step in steps) global::Steps.Run(step, TextWriter.Null);
    }

    // The scene loaded and the Start button clicked.
    public static void Start()
    {
        Scene.Build();
        Steps("wait 2", "click 512 224");
    }

    // The nets after the logo fade, with the player bowling.
    public static void Nets()
    {
        Start();
        Steps("wait 80");
    }

    // A ball bowled at the stumps with the run-up at the action mark.
    public static void Bowled()
    {
        Nets();
        Steps("hold right 5", "hold space 10");
        Until(() => (int)World.runupStage == 3);
        Engine.Frame();
    }

    // A ball bowled straight and just let go.
    public static void Released()
    {
        Nets();
        Steps("hold space 10");
        Until(() => GameObject.Find("Ball").transform.parent == null);
    }

    // A ball bowled and hit with a ground stroke.
    public static void Hit()
    {
        Bowled();
        Steps("mouse 900 384", "hold RightMouseBat 5");
        Until(() => (int)World.batHit > 0, 200);
        Steps("wait 20");
    }

    // Frames until the condition holds; false if it never did.
    public static bool Until(Func<bool> condition, int most = 1000)
    {
        for (int i = 0; i < most && !condition(); i++) Engine.Frame();
        return condition();
    }

    public static GameObject Admin => GameObject.Find("AdminStuff");
    public static WorldSettings World => (WorldSettings)Admin.GetComponent(typeof(WorldSettings));
    public static ReadPlayers Players => (ReadPlayers)Admin.GetComponent(typeof(ReadPlayers));
    public static string Texture(string name) => GameObject.Find(name).renderer.material.mainTexture.name;
}
