/*
 * Calls ReadPlayers methods directly, as the menu and match scenes would, after building the scene
 * and running one frame so the data lists are read. Part makes a named object with a Renderer for
 * the texture loaders to write into, and Play.Texture reads back the loaded texture's name. Spawn
 * repeats the Start button's sequence. It reads both rosters, then runs an optional prepare hook
 * that can edit prefabs or rows before anything spawns. It then sets the batting team and loads
 * batsmen, ball and fielders in that order. Last, it runs one frame and requires that nothing
 * threw.
 */
using System;
using UnityEngine;
using Xunit;

// Marks the long-sleeved fielder placeholders, so a test can tell which prefab was spawned.
public class LongSleeves : MonoBehaviour { }

// The calls Unity's menu and scenes make on ReadPlayers, made here as a scene would make them.
public class SceneCallTests
{
    static ReadPlayers Players => Play.Players;
    static WorldSettings World => Play.World;

    /// <summary>
    /// The one frame after building lets the lists load before any method reads them.
    /// </summary>
    static ReadPlayers Loaded()
    {
        Scene.Build();
        Play.Steps("wait 1");
        return Players;
    }

    static GameObject Part(string name)
    {
        var part = new GameObject(name);
        part.AddComponent(typeof(Renderer));
        return part;
    }

    [Fact]
    public void MenuPreviewsTextureEachTeamsLogoAndPlayer()
    {
        var rp = Loaded();
        rp.logoL = Part("logoL"); rp.logoR = Part("logoR");
        rp.menuplayerL = Part("L"); rp.menuplayerLhead = Part("Lhead"); rp.menuplayerLcap = Part("Lcap");
        rp.menuplayerR = Part("R"); rp.menuplayerRhead = Part("Rhead"); rp.menuplayerRcap = Part("Rcap");
        // Each logo is loaded from its team's code: India's on the left, Australia's on the right.
        rp.LoadLogo_Left();
        rp.LoadLogo_Right();
        Assert.Equal("LogoINDT.png", Play.Texture("logoL"));
        Assert.Equal("LogoAUST.png", Play.Texture("logoR"));

        // The right-hand loaders finish at once: the body and head share the kit texture and the
        // cap takes the team helmet. Switching to ODI changes the kit but not the helmet.
        rp.LoadTexturesTEST_Right();
        Assert.Equal(new[] { "AUST_TEST_1a.png", "AUST_TEST_1a.png", "HelmetAUST.png" }, new[] { Play.Texture("R"), Play.Texture("Rhead"), Play.Texture("Rcap") });
        rp.LoadTexturesODI_Right();
        Assert.Equal("AUST_ODI_1a.png", Play.Texture("Rhead"));

        // The left side is a coroutine: each request is yielded, then loaded.
        var loading = rp.LoadTexturesTEST_Left();
        // The first step only yields the request; no texture has been applied yet.
        Assert.True(loading.MoveNext());
        Assert.IsType<WWW>(loading.Current);
        Assert.Equal("", Play.Texture("L"));
        while (loading.MoveNext()) { }
        Assert.Equal(new[] { "INDT_TEST_1a.png", "INDT_TEST_1a.png", "HelmetINDT.png" }, new[] { Play.Texture("L"), Play.Texture("Lhead"), Play.Texture("Lcap") });
        loading = rp.LoadTexturesODI_Left();
        while (loading.MoveNext()) { }
        Assert.Equal("INDT_ODI_1a.png", Play.Texture("L"));
    }

    /// <summary>
    /// Match type 1 hides the inner circle and uses white sightscreens with the Test pitch; type 2
    /// shows it and uses black screens with the ODI pitch.
    /// </summary>
    [Theory]
    [InlineData(1, false, "Sightscreen_White.png", "PitchTEST_Prefab(Clone)")]
    [InlineData(2, true, "Sightscreen_Black.png", "PitchODI_Prefab(Clone)")]
    public void LoadStadiumDressesTheGroundForTheMatchType(int matchType, bool innerCircle, string sightscreen, string pitch)
    {
        var rp = Loaded();
        rp.matchType = matchType;
        rp.LoadStadium();
        Assert.Equal(innerCircle, GameObject.Find("Stadium/InnerCircle").renderer.enabled);
        Assert.Equal(sightscreen, Play.Texture("sightscreen1"));
        Assert.Equal(sightscreen, Play.Texture("sightscreen2"));
        // The dummy pitches and both pitch ads are spawned as clones whatever the match type.
        foreach (var placed in new[] { pitch, "PitchDummy1_Prefab(Clone)", "PitchDummy2_Prefab(Clone)", "PitchadNorth_Prefab(Clone)", "PitchadSouth_Prefab(Clone)" })
            Assert.NotNull(GameObject.Find(placed));
    }

    [Fact]
    public void AnOdiStartTakesTheWhiteBallTheOdiOrderAndKits()
    {
        Scene.Build();
        // The match type is set before Start is clicked, so the whole start runs as an ODI: white
        // ball, ODI kits, and column 14 of the striker's row reading "1".
        Players.matchType = 2;
        Play.Steps("wait 2", "click 512 224");
        Assert.Empty(Engine.Exceptions);
        Assert.Equal("ball_white.png", Play.Texture("Ball"));
        // playersT1 holds one row per player, and the striker's row is picked by
        // currStrikeBatsman.
        var striker = (UnityScript.Lang.Array)((UnityScript.Lang.Array)Players.playersT1)[(int)World.currStrikeBatsman];
        Assert.Equal("1", striker[14]);
        Assert.StartsWith("INDT_", Play.Texture("Batsman_Strike/Batsman"));
        Assert.Contains("_ODI_1", Play.Texture("Batsman_Strike/Batsman"));
        // LoadUmpires is called on its own after the start, and gives the first umpire the Umpire4
        // texture.
        Players.LoadUmpires();
        Assert.Equal("Umpire4.png", Play.Texture("Umpire1/objCasual_07"));
    }

    // Spawns the batsmen of one side and the fielders of the other, as the Start button does.
    static void Spawn(int matchType, object battingTeam, float weather = 3f, Action prepare = null)
    {
        var rp = Loaded();
        rp.matchType = matchType;
        World.weatherMode = weather;
        rp.team1 = "INDT"; rp.team2 = "AUST";
        rp.ReadPlayers1(); rp.ReadPlayers2();
        prepare?.Invoke();
        // Any value other than a string, null included, falls back to team1 batting.
        World.battingTeam = battingTeam is string name ? name : rp.team1;
        rp.LoadBatsmen(); rp.LoadBall(); rp.LoadFielders();
        Engine.Frame();
        Assert.Empty(Engine.Exceptions);
    }

    [Theory]
    [InlineData(1, "AUST_TEST_1", "INDT_TEST_1")]
    [InlineData(2, "AUST_ODI_1", "INDT_ODI_1")]
    public void TheSecondTeamBatsAgainstTheFirstTeamsSpinner(int matchType, string batsmanKit, string fielderKit)
    {
        // With Australia batting, India fields: Fielder11 is the current bowler, a spinner, and
        // the ball hangs under him.
        Spawn(matchType, "AUST");
        Assert.StartsWith(batsmanKit, Play.Texture("Batsman_Strike/Batsman"));
        Assert.StartsWith(fielderKit, Play.Texture("Fielder1/Fielder"));
        Assert.Equal("Spinner", World.currBowlerType);
        Assert.Same(GameObject.Find("Fielder11"), World.currBowler);
        var top = GameObject.Find("Ball").transform;
        while (top.parent != null) top = top.parent;
        Assert.Equal("Fielder11", top.name);
    }

    [Theory]
    [InlineData(3f)]
    [InlineData(2f)]
    public void FieldersKitsFollowTheirCodes(float weather)
    {
        // A shirt or sleeve code of 3 always gives a vest or long sleeves, and code 1 does only
        // below weather 3. For example, code 33 = 1 gives VEST at weather 2 but TEST at 3. The
        // hook tags both long-sleeve prefabs with LongSleeves, so each spawned fielder shows which
        // prefab it came from.
        Spawn(1, null, weather, () =>
        {
            foreach (var hand in new[] { "RH", "LH" })
                ((GameObject)Resources.Load("Players/Nonbatsman" + hand + "LS_Prefab")).AddComponent(typeof(LongSleeves));
            // A bare-headed keeper: his own head meshes change, not the fielder's before him.
            foreach (UnityScript.Lang.Array row in (UnityScript.Lang.Array)Players.playersT2)
                if ((string)row[87] == "Keeper") row[45] = "0";
        });
        const string head = "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b Head/";
        for (int n = 1; n <= 11; n++)
        {
            // bowlingOrder maps field position n to a row of playersT2; the keeper's object is
            // named Keeper and wears the _1b kit, every other fielder _1a.
            var row = (UnityScript.Lang.Array)((UnityScript.Lang.Array)Players.playersT2)[(int)Players.bowlingOrder[n]];
            int Code(int column) => int.Parse((string)row[column]);
            string role = (string)row[87], name = role == "Keeper" ? "Keeper" : "Fielder" + n;
            bool Shown(string part) => GameObject.Find(name + part).renderer.enabled;

            bool vest = Code(33) == 3 || (Code(33) == 1 && weather < 3f);
            Assert.Equal("AUST_" + (vest ? "VEST" : "TEST") + (role == "Keeper" ? "_1b.png" : "_1a.png"), Play.Texture(name + "/Fielder"));
            if (role != "Keeper") Assert.Equal(Code(34) == 3 || (Code(34) == 1 && weather < 3f), GameObject.Find(name).GetComponent(typeof(LongSleeves)) != null);
            // The bowler shows none of the headwear or the plain head, only HeadClone, so his head
            // codes are not checked.
            if (role == "Bowler")
            {
                Assert.False(Shown(head + "Cap") || Shown(head + "BaggyGreen") || Shown(head + "Sunnies") || Shown("/Head"));
                Assert.True(Shown("/HeadClone"));
                continue;
            }
            // Headgear 5 skips the cap check, 1 means the cap is shown, and 0 also hides the head
            // mesh; any non-zero code 47 shows sunglasses.
            int headgear = Code(45);
            if (headgear != 5) Assert.Equal(headgear == 1, Shown(head + "Cap"));
            if (headgear == 0) Assert.False(Shown("/Head"));
            Assert.Equal(Code(47) != 0, Shown(head + "Sunnies"));
        }
    }
}
