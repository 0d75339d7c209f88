/*
 * Checks what loading the scene and pressing Start produce. It covers the lists read from the data
 * folder and the nets setup, where only the striker and the bowler remain. It also covers the ball
 * held in the bowler's hand, the field and player placement, the logo fade and the net camera.
 * Play.Start builds the scene and clicks Start, and every test runs it fresh.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoadingReadsTheListsFromTheDataFolder()
    {
        Scene.Build();
        Play.Steps("wait 1");
        var players = Play.Players;
        // The lists keep their file order, and column 3 of the first stadium row names Stadium1.
        Assert.Equal(new object[] { "INDT", "AUST" }, System.Linq.Enumerable.Cast<object>(players.teamListArr));
        Assert.Equal(new object[] { "BatA.png", "BatB.png", "BatC.png" }, System.Linq.Enumerable.Cast<object>(players.batListArr));
        Assert.Equal(new object[] { "GlovesA.png", "GlovesB.png", "GlovesC.png" }, System.Linq.Enumerable.Cast<object>(players.gloveListArr));
        Assert.Equal("Stadium1", ((UnityScript.Lang.Array)((UnityScript.Lang.Array)players.stadiumStats)[0])[3]);
    }

    [Fact]
    public void StartSpawnsTheNetsAndRemovesTheRest()
    {
        Play.Start();
        var world = Play.World;
        Assert.Equal(true, world.gameStarted);
        Assert.Empty(Engine.Exceptions);
        const string striker = "Batsman_Strike/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand/Bat";
        // In the nets the striker wears the _1b kit with a plain red bat and training gloves.
        Assert.Equal("INDT_TEST_1b.png", Play.Texture("Batsman_Strike/Batsman"));
        Assert.Equal("PlainRed.png", Play.Texture(striker));
        Assert.Equal("GlovesTRAIN.png", Play.Texture("Batsman_Strike/Gloves"));
        // Every player but the striker and Fielder11 is removed, along with the umpires and the
        // logo background.
        foreach (var gone in new[] { "Fielder1", "Fielder10", "Keeper", "Batsman_NonStrike", "Umpire1", "Umpire2", "LogoBackground" })
            Assert.Null(GameObject.Find(gone));

        var bowler = GameObject.Find("Fielder11");
        Assert.Same(bowler, world.currBowler);
        Assert.NotNull(bowler.GetComponent(typeof(ChooseBowlType)));
        Assert.Equal("Pacer", world.currBowlerType);
        var ball = GameObject.Find("Ball");
        // The ball sits under the bowler's right-hand bone and stays kinematic until it is
        // released.
        Assert.Equal("Bip01_Casual03b R Hand", ball.transform.parent.name);
        var top = ball.transform;
        while (top.parent != null) top = top.parent;
        Assert.Same(bowler.transform, top);
        Assert.True(ball.rigidbody.isKinematic);
        Assert.Equal("ball_red.png", Play.Texture("Ball"));
        Assert.True(((Behaviour)ball.GetComponent(typeof(BallCollision))).enabled);
        Assert.True(((Behaviour)Play.Admin.GetComponentInChildren(typeof(ToggleFreeCam))).enabled);
        // The ball is loaded after the batsmen, so its collision script knows the striker's stroke.
        Assert.NotNull(((BallCollision)ball.GetComponent(typeof(BallCollision))).strokeScript);
    }

    [Fact]
    public void AFieldingSideWithASpinnerGivesTheSpinnerType()
    {
        Play.Start();
        // Switching the batting side to team2 and reloading the fielders makes the first team's
        // spinner bowl.
        Play.World.battingTeam = Play.Players.team2;
        Play.Players.LoadFielders();
        Assert.Equal("Spinner", Play.World.currBowlerType);
        Assert.Equal(7, Play.World.currBType);
    }

    [Fact]
    public void PositionPlayersPlacesFieldersKeeperUmpiresAndBatsmen()
    {
        Play.Start();
        // Start removed these objects, so new empty ones with the same names are made for
        // PositionAll to place.
        foreach (var name in new[] { "Fielder3", "Keeper", "Umpire1", "Umpire2", "Batsman_NonStrike" }) new GameObject(name);
        var striker = GameObject.Find("Batsman_Strike").transform;
        // The striker is moved off his mark first, to show that PositionAll puts him back at (0.3,
        // 0, 8.84) facing 180°.
        striker.position = new Vector3(5f, 0f, 0f);
        ((PositionPlayers)Play.Admin.GetComponent(typeof(PositionPlayers))).PositionAll();

        // Column 2 of the first pace field row holds an "x,z" pair, and Fielder3 is placed exactly
        // there at ground height.
        var field = (UnityScript.Lang.Array)Play.Players.fieldsStats_Pace[0];
        var place = ((string)field[2]).Split(',');
        Assert.Equal(new Vector3(float.Parse(place[0]), 0f, float.Parse(place[1])), GameObject.Find("Fielder3").transform.position);
        // The keeper ends beyond z = 10.06, the first umpire behind −10.06, and the second umpire
        // out past x = 10.
        Assert.True(GameObject.Find("Keeper").transform.position.z > 10.06f);
        Assert.True(GameObject.Find("Umpire1").transform.position.z < -10.06f);
        Assert.True(GameObject.Find("Umpire2").transform.position.x > 10f);
        Assert.Equal(new Vector3(0.3f, 0f, 8.84f), striker.position);
        Assert.Equal(180f, striker.eulerAngles.y, 3);
        // bowlerSide is "left", so the non-striker stands on the right at the bowler's end.
        Assert.Equal(new Vector3(1.5f, 0f, -8.84f), GameObject.Find("Batsman_NonStrike").transform.position);
    }

    [Fact]
    public void TheLogoFadesAndTheNetCameraIsPlaced()
    {
        Play.Start();
        // The logo has not faded 73 frames after Start but has by 78; the fade also removes the
        // logo object, sets the CPU to bat and places the net camera.
        Play.Steps("wait 73");
        Assert.False(Play.World.logoFaded);
        Play.Steps("wait 5");
        Assert.True(Play.World.logoFaded);
        Assert.Null(GameObject.Find("TAOC-logo"));
        Assert.Equal("Batting", Play.World.cpuSide);
        var cam = GameObject.Find("DefaultCam");
        Assert.Equal(new Vector3(0f, 3.949123f, -26.00462f), cam.transform.position);
        Assert.Equal(13.2608f, cam.camera.fieldOfView, 3);
    }
}
