/*
 * Drives the whole game through Play's scripted steps, then checks what the keys do. R resets
 * after a ball, L shows and hides the kept lines, and C swaps the bowler's side. Q toggles pace
 * and spin, 0 and 1 swap the free camera, and B and M push and freeze the ball. The accessors
 * below look objects up by name on every use, because a reset replaces some scene objects with new
 * ones of the same name. A reference held from before a step can go stale.
 */
using UnityEngine;
using Xunit;

public class ResetTests
{
    static WorldSettings World => Play.World;
    static GameObject Ball => GameObject.Find("Ball");
    static ChooseBowlType Bowler => (ChooseBowlType)GameObject.Find("Fielder11").GetComponent(typeof(ChooseBowlType));
    /// <summary>
    /// GameObject.Find returns null when the line does not exist, so calling Line on a missing line
    /// throws rather than returning null.
    /// </summary>
    static LineRenderer Line(int n) => (LineRenderer)GameObject.Find("Line" + n).GetComponent(typeof(LineRenderer));

    [Fact]
    public void ResetAfterAHitKeepsTheTrackAndReadiesTheNextBall()
    {
        Play.Hit();
        var stump = GameObject.Find("StumpMidNorth");
        // Both ends are captured before the reset, because the reset puts the ball back in the
        // bowler's hand.
        Vector3 start = World.lineStart, end = Ball.transform.position;
        Play.Steps("press r");

        // The line kept from the hit runs from the stored start to within 0.5 of where the ball
        // stopped, and stays hidden until L is pressed.
        var line = Line(1);
        Assert.False(line.enabled);
        Assert.Equal(start, line.GetPosition(0));
        Assert.Equal(World.lineEnd, line.GetPosition(1));
        Assert.True((World.lineEnd - end).magnitude < 0.5f);
        // The reset also restores the default camera's position and field of view, and the 140
        // shadow distance.
        Assert.Equal(0, World.ballState);
        Assert.Null(GameObject.Find("TrackingCam"));
        var cam = GameObject.Find("DefaultCam");
        Assert.True(cam.camera.enabled);
        Assert.Equal(new Vector3(0f, 8.55f, -74.4f), cam.transform.position);
        Assert.Equal(6.9f, cam.camera.fieldOfView);
        Assert.Equal(140f, QualitySettings.shadowDistance);
        var top = Ball.transform;
        while (top.parent != null) top = top.parent;
        Assert.Equal("Fielder11", top.name);
        // The stump is a different object from the one before the reset, but under the same name,
        // so the wicket was rebuilt.
        Assert.True(stump != GameObject.Find("StumpMidNorth") && GameObject.Find("StumpMidNorth") != null);
        Assert.NotNull(GameObject.Find("BailOffNorth"));
        Assert.False(GameObject.Find("BowlingReticule_Prefab").renderer.enabled);
        Assert.True(((GUITexture)GameObject.Find("GUI_PowerbarBowl").GetComponent(typeof(GUITexture))).enabled);
        Assert.Equal(0f, World.yang);
        Assert.Equal(0, World.runupStage);
        // The bowler and striker go back to their fixed starting spots.
        Assert.Equal(new Vector3(-0.650055f, 0f, -32.501663f), Bowler.transform.position);
        Assert.Equal(new Vector3(0.3f, 0f, 8.84f), GameObject.Find("Batsman_Strike").transform.position);
    }

    [Fact]
    public void NoLineIsKeptWithoutAHit()
    {
        Play.Nets();
        // A ball bowled with no hit, then left for 400 frames, leaves no Line1 after the reset.
        Play.Steps("hold space 10", "wait 400", "press r");
        Assert.Null(GameObject.Find("Line1"));
    }

    [Fact]
    public void LShowsEveryLineAndHidesThemAgain()
    {
        Play.Hit();
        Play.Steps("press r", "press l");
        Assert.True(Line(1).enabled);
        Play.Steps("press l");
        Assert.False(Line(1).enabled);
    }

    [Fact]
    public void CSwapsTheBowlersSide()
    {
        Play.Nets();
        Play.Steps("press c");
        Assert.Equal("right", World.bowlerSide);
        // On the right side the bowler stands at x = 0.750055, against −0.650055 on the left, and
        // the release x changes with him.
        Assert.Equal(0.750055f, Bowler.transform.position.x, 4);
        Assert.Equal(0.8413005f, World.ballreleasex);
        Play.Steps("press c");
        Assert.Equal("left", World.bowlerSide);
    }

    [Fact]
    public void QTogglesPaceAndSpin()
    {
        Play.Nets();
        // The extra frame lets the swap of bowl type and action take effect before it is read.
        Play.Steps("press q", "wait 1");
        Assert.Equal(2, Bowler.currBowlType);
        Assert.Equal("Warne", Bowler.currAction);
        Assert.Equal("Spinner", World.currBowlerType);
        // The spinner's run-up starts at z ≈ −14.05, much closer in than the pacer's −32.5.
        Assert.Equal(-14.05061f, Bowler.transform.position.z, 3);
        Play.Steps("press q", "wait 1");
        Assert.Equal(1, Bowler.currBowlType);
        Assert.Equal("Lee", Bowler.currAction);
        Assert.Equal("Pacer", World.currBowlerType);
        Assert.Equal(101f, World.bowlVelocityKPH);
    }

    [Fact]
    public void TheFreeCameraSwapsInZoomsAndSwapsBack()
    {
        Play.Nets();
        // Key 0 removes DefaultCam, enables FreeCam and doubles the shadow distance from 140 to
        // 280.
        Play.Steps("press 0");
        Assert.Null(GameObject.Find("DefaultCam"));
        var free = GameObject.Find("FreeCam");
        Assert.True(free.camera.enabled);
        Assert.Equal(280f, QualitySettings.shadowDistance);
        Vector3 from = free.transform.position, facing = free.transform.rotation * Vector3.forward;
        Play.Steps("hold CamZoom 10");
        // Holding zoom for ten frames moves the camera 2.4 units straight along its own forward
        // axis.
        Assert.True((free.transform.position - (from + facing * 2.4f)).magnitude < 1e-3f);
        Play.Steps("press 1");
        Assert.Null(GameObject.Find("FreeCam"));
        Assert.True(GameObject.Find("DefaultCam").camera.enabled);
        Assert.Equal(140f, QualitySettings.shadowDistance);
    }

    [Fact]
    public void TheFreeCameraIsRefusedWhileAHitBallIsInPlay()
    {
        // While a hit ball is in play, key 0 creates no free camera.
        Play.Hit();
        Play.Steps("press 0");
        Assert.Null(GameObject.Find("FreeCam"));
    }

    [Fact]
    public void MFreezesTheBallAndBPushesIt()
    {
        // Released leaves the ball out of the bowler's hand and moving under physics.
        Play.Released();
        var before = Ball.rigidbody.velocity;
        Play.Steps("press b");
        // B raises the ball's forward (z) velocity and zeroes the x and z parts of its rotation
        // quaternion.
        Assert.True(Ball.rigidbody.velocity.z > before.z);
        Assert.Equal(0f, Ball.transform.rotation.x);
        Assert.Equal(0f, Ball.transform.rotation.z);
        // M makes the ball kinematic, so five more frames leave it exactly where it was.
        Play.Steps("press m");
        Assert.True(Ball.rigidbody.isKinematic);
        var at = Ball.transform.position;
        Play.Steps("wait 5");
        Assert.Equal(at, Ball.transform.position);
    }
}
