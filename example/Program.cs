// The host's part: what Unity's scene and player do for the game. It builds the scene objects the
// scripts find by name, runs frames, feeds input from steps and prints what happened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    // Builds the scene with the inspector values the scripts expect, then loads it.
    public static void Build()
    {
        // Reset comes first so that objects, timers, sounds and exceptions from an earlier build
        // are gone before the new objects are made.
        Engine.Reset();
        // Set before Load, so the scripts' Main and Awake already see the Assets folder;
        // FindAssets throws when there is none, and the build stops there.
        Application.dataPath = FindAssets();

        var admin = new GameObject("AdminStuff");
        foreach (var script in new[] { typeof(WorldSettings), typeof(ReadPlayers), typeof(PositionPlayers), typeof(BallState), typeof(BowlingCursor), typeof(GUIstuff_InGame), typeof(PositionLogo) })
            admin.AddComponent(script);
        var toggleCamera = new GameObject("ToggleCamera");
        // Parented under AdminStuff, so a show of ToggleCamera reports parent AdminStuff; its
        // ToggleFreeCam starts disabled, and Engine.Frame sends neither Start nor updates to a
        // disabled behaviour.
        toggleCamera.transform.parent = admin.transform;
        ((Behaviour)toggleCamera.AddComponent(typeof(ToggleFreeCam))).enabled = false;

        new GameObject("DefaultCam").AddComponent(typeof(Camera));

        var soundManager = new GameObject("SoundManager");
        soundManager.AddComponent(typeof(AudioSource));
        var sounds = (SoundSetup)soundManager.AddComponent(typeof(SoundSetup));
        // Every public AudioClip field of SoundSetup gets a clip named after that field; the two
        // arrays below are not of type AudioClip, so the loop skips them and they are filled by
        // hand.
        foreach (var field in typeof(SoundSetup).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            field.SetValue(sounds, new AudioClip(field.Name));
        sounds.batHitArr1 = new[] { new AudioClip("batHit1a"), new AudioClip("batHit1b"), new AudioClip("batHit1c") };
        sounds.batHitArr2 = new[] { new AudioClip("batHit2a") };

        var cameraBall = new GameObject("CameraBall");
        cameraBall.AddComponent(typeof(Renderer));
        cameraBall.renderer.material.mainTexture = new Texture2D(512, 512, TextureFormat.ARGB32, false);
        cameraBall.AddComponent(typeof(BowlSpin));

        // Each pair is a bar name and the y of its pixelInset; all four bars start disabled with a
        // 16 by 140 inset.
        foreach (var (name, insetY) in new[] { ("GUI_PowerbarBowl", 0f), ("GUI_PowerbarBowl_Meter", -72.35161f), ("GUI_PowerbarBat", 0f), ("GUI_PowerbarBat_Meter", 91.92003f) })
        {
            var bar = (GUITexture)new GameObject(name).AddComponent(typeof(GUITexture));
            bar.enabled = false;
            bar.pixelInset = new Rect(0f, insetY, 16f, 140f);
        }
        new GameObject("BowlingReticule_Prefab").AddComponent(typeof(Renderer));
        new GameObject("BattingArrow").AddComponent(typeof(Renderer));
        ((GUITexture)new GameObject("TAOC-logo").AddComponent(typeof(GUITexture))).color = new Color(0.5f, 0.5f, 0.5f, 0.45f);
        new GameObject("LogoBackground");

        // A 400 by 1 by 400 box centred at y -0.5 has its top face at y 0, the height at which
        // PositionPlayers places players.
        var ground = new GameObject("GroundColl");
        ground.transform.position = new Vector3(0f, -0.5f, 0f);
        ((BoxCollider)ground.AddComponent(typeof(BoxCollider))).size = new Vector3(400f, 1f, 400f);
        var camCollision = new GameObject("CamCollisionCube");
        camCollision.transform.position = new Vector3(0f, 3.9f, -26f);
        camCollision.AddComponent(typeof(BoxCollider));

        // Load comes last so that each script's Main and Awake run after every object above exists
        // for their lookups by name.
        Engine.Load();
    }

    // Assets/ in the current folder or the nearest folder above it.
    static string FindAssets()
    {
        // Climbs from the working directory toward the root; the nearest folder holding Assets
        // wins, and reaching the root without one throws.
        for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
            if (Directory.Exists(Path.Combine(dir.FullName, "Assets"))) return Path.Combine(dir.FullName, "Assets");
        throw new DirectoryNotFoundException("No Assets folder here or above");
    }
}

public static class Steps
{
    /// <summary>
    /// How many entries of Engine.Sounds and Engine.Exceptions ShowWorld has already printed, so
    /// each world show lists only what is new since the last one.
    /// </summary>
    static int soundsShown, exceptionsShown;

    // One ball with the default input: Start, the logo fade, aim, power, a delivery with a stroke.
    public static readonly string[] OneBall =
    {
        "wait 2", "click 512 224", "wait 80", "hold right 5", "press [6]", "hold space 10", "wait 262",
        "mouse 900 384", "hold RightMouseBat,mouse1 5", "wait 75", "show", "show Ball", "show Batsman_Strike", "show TrackingCam",
    };

    public static void Run(string step, TextWriter output)
    {
        // Splits on any whitespace; blank steps and steps starting with # do nothing, while an
        // unknown first word or a missing argument throws, and Run catches neither.
        var words = step.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "wait": Frames(int.Parse(words[1])); break;
            // hold takes comma-separated input names and a frame count; with the release frame,
            // "hold right 5" takes 6 frames.
            case "hold": Hold(words[1].Split(','), int.Parse(words[2])); break;
            case "press": Hold(new[] { words[1] }, 1); break;
            // Parsed with the invariant culture, so a step file reads the same whatever the
            // machine's locale is.
            case "mouse": Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f); break;
            case "click": Run("mouse " + words[1] + " " + words[2], output); Hold(new[] { "mouse0" }, 1); break;
            case "show": if (words.Length > 1) ShowObject(string.Join(" ", words.Skip(1)), output); else ShowWorld(output); break;
            default: throw new ArgumentException("Unknown step: " + step);
        }
    }

    static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }

    // Held for n frames, then let go for one.
    static void Hold(string[] names, int n)
    {
        // All names go down together and come up together; the extra frame after the release runs
        // with the inputs up, so a "press" costs two frames in all.
        foreach (var name in names) Input.Hold(name, true);
        Frames(n);
        foreach (var name in names) Input.Hold(name, false);
        Frames(1);
    }

    /// <summary>
    /// A float negative zero becomes 0 before formatting; "0.###" keeps up to three decimals and
    /// drops trailing zeros, so 1.23456 shows as 1.235 and 2 as 2.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        float f => (f == 0f ? 0f : f).ToString("0.###", CultureInfo.InvariantCulture),
        double d => d.ToString("0.###", CultureInfo.InvariantCulture),
        Vector3 v => "(" + Text(v.x) + ", " + Text(v.y) + ", " + Text(v.z) + ")",
        _ => value.ToString(),
    };

    static void ShowWorld(TextWriter output)
    {
        var world = (WorldSettings)GameObject.Find("AdminStuff").GetComponent(typeof(WorldSettings));
        foreach (var field in typeof(WorldSettings).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            output.WriteLine(field.Name + " = " + Text(field.GetValue(world)));
        output.WriteLine("drawn: " + string.Join(" | ", Engine.Drawn));
        output.WriteLine("sounds: " + string.Join(", ", Engine.Sounds.Skip(soundsShown).Select(s => s.clip + " " + Text(s.volume))));
        // When there are new exceptions, the header ends empty and each exception follows on its
        // own indented line.
        output.WriteLine("exceptions: " + (Engine.Exceptions.Count == exceptionsShown ? "none" : ""));
        foreach (var e in Engine.Exceptions.Skip(exceptionsShown)) output.WriteLine("  " + e);
        soundsShown = Engine.Sounds.Count;
        exceptionsShown = Engine.Exceptions.Count;
    }

    static void ShowObject(string name, TextWriter output)
    {
        var go = GameObject.Find(name);
        if (go == null) { output.WriteLine(name + ": none"); return; }
        var t = go.transform;
        var parts = new List<string> { "position " + Text(t.position), "rotation " + Text(t.eulerAngles) };
        if (go.rigidbody != null) parts.Add("velocity " + Text(go.rigidbody.velocity));
        parts.Add("parent " + (t.parent == null ? "none" : PathOf(t.parent)));
        if (go.renderer != null) parts.Add((go.renderer.enabled ? "shown" : "hidden") + ", texture " + (go.renderer.material.mainTexture == null ? "none" : go.renderer.material.mainTexture.name));
        if (go.camera != null) parts.Add("fieldOfView " + Text(go.camera.fieldOfView) + "; shadows " + Text(QualitySettings.shadowDistance));
        if (go.animation != null)
            parts.Add("playing " + (string.Join(",", go.animation.Cast<AnimationState>().Where(s => go.animation.IsPlaying(s.name)).Select(s => s.name)) is var p && p != "" ? p : "none"));
        output.WriteLine(name + ": " + string.Join("; ", parts));
    }

    /// <summary>
    /// Root name first, joined by slashes; ToggleCamera's parent gives just AdminStuff.
    /// </summary>
    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
}

public static class Program
{
    public static void Main(string[] args)
    {
        // Steps come from the file named by the first argument, else from redirected standard
        // input, else nothing; splitting on newline leaves a carriage return on each line, which
        // Trim in the loop below removes.
        string[] steps = args.Length > 0 ? File.ReadAllLines(args[0]) : Console.IsInputRedirected ? Console.In.ReadToEnd().Split('\n') : new string[0];
        // Input that is empty or holds only blank lines falls back to OneBall.
        if (steps.All(s => s.Trim().Length == 0)) steps = Steps.OneBall;
        Scene.Build();
        foreach (var step in steps) Steps.Run(step.Trim(), Console.Out);
    }
}
