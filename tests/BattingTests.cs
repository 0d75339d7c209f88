/*
 * Exercises the batting scripts through Play's scripted steps. Each test either bowls a delivery
 * with Play.Bowled and drives the striker with mouse points and held buttons, or releases the ball
 * and throws it at the batsman with Thrown. Assertions read shared state from Play.World, the
 * striker's stroke component, its animation clips and the sound log in Engine.Sounds.
 * VelocityProbe, added to Play.Admin, lets a test compare the ball's launch velocity with what the
 * hit formulas give.
 */
using System;
using UnityEngine;
using Xunit;

// Records the ball's velocity in FixedUpdate after the game's scripts (it is added last), before
// the physics step.
public class VelocityProbe : MonoBehaviour
{
    public Vector3 velocity;
    public virtual void FixedUpdate() => velocity = GameObject.Find("Ball").rigidbody.velocity;
}

public class BattingTests
{
    static WorldSettings World => Play.World;
    static GameObject Ball => GameObject.Find("Ball");
    static GameObject Striker => GameObject.Find("Batsman_Strike");
    static BatsmanPlayTheStroke Stroke => (BatsmanPlayTheStroke)Striker.GetComponent(typeof(BatsmanPlayTheStroke));

    // A ball released, then sent from a place at a velocity.
    static void Thrown(Vector3 from, Vector3 velocity)
    {
        Play.Released();
        // The ball must already be unparented, otherwise the bowler's hand would keep carrying it
        // after its position is set.
        Assert.Null(Ball.transform.parent);
        Ball.transform.position = from;
        Ball.rigidbody.velocity = velocity;
    }

    [Fact]
    public void AGroundStrokeShowsTheArrowPicksItsClipAndPausesAtContact()
    {
        Play.Bowled();
        Assert.True(GameObject.Find("BattingArrow").renderer.enabled);
        // The point 900 384 aims into direction band 6, and holding RightMouseBat for 5 steps
        // plays a ground stroke; the expected score is 5 × 0.7 / 19.25 ≈ 0.182, that is 0.7 per
        // held step over 19.25.
        Play.Steps("mouse 900 384", "hold RightMouseBat 5");
        var stroke = Stroke;
        Assert.Equal("Ground", stroke.strokeType);
        Assert.Equal(6, stroke.mousedirfinal);
        Assert.Equal(true, World.doneStroke);
        Assert.Equal(5 * 0.7f / 19.25f, World.batPowerbarScore, 3);
        Assert.True(Striker.animation.IsPlaying((string)stroke.currAnim));
        Assert.NotNull(World.batYang);

        var clip = Striker.animation[(string)stroke.currAnim];
        // The clip freezes at contact with speed 0; its frame is time × 30, so a pauseFrame of 12
        // needs a time of at least 0.4 s.
        Assert.True(Play.Until(() => clip.speed == 0f, 200));
        Assert.True(clip.time * 30f >= Convert.ToSingle(stroke.pauseFrame));
        float paused = Time.time;
        Assert.True(Play.Until(() => clip.speed > 0f, 200));
        // The freeze lasts pauseLength seconds, to one decimal place, and the clip then resumes at
        // 90% of animSpeed before falling back to IdleLoop.
        Assert.Equal(Convert.ToSingle(stroke.pauseLength), Time.time - paused, 1);
        Assert.Equal(Convert.ToSingle(stroke.animSpeed) * 0.9f, clip.speed, 3);
        Assert.True(Play.Until(() => Striker.animation.IsPlaying("IdleLoop"), 100));
    }

    [Fact]
    public void ChargeWalksTheBatsmanForwardWhileItsClipPlays()
    {
        Play.Bowled();
        float z = Striker.transform.position.z;
        Play.Steps("hold Charge 10");
        Assert.True(Striker.animation.IsPlaying("Charge"));
        // The expected move is 11 × 1.2 × 0.02 = 0.264 toward negative z, one step more than the
        // 10 held.
        Assert.Equal(z - 11 * 1.2f * 0.02f, Striker.transform.position.z, 3);
    }

    [Fact]
    public void TheArrowsBandsGiveTheDirection()
    {
        Play.Bowled();
        // Each pair is a mouse point and the direction its band should give; "wait 1" lets a frame
        // read the new point before the check.
        foreach (var (mouse, direction) in new[] { ("512 700", 5), ("900 384", 6), ("812 84", 3), ("512 50", 2), ("212 84", 1), ("100 384", 4), ("212 684", 7), ("812 684", 9) })
        {
            Play.Steps("mouse " + mouse, "wait 1");
            Assert.Equal(direction, Stroke.mousedirfinal);
        }
    }

    [Theory]
    [InlineData("LeftMouseBat", "Defensive")]
    [InlineData("LeftMouseBat,RightMouseBat", "Lofted")]
    public void TheButtonsPickTheStrokeType(string buttons, string strokeType)
    {
        Play.Bowled();
        // Left alone gives Defensive and left with right gives Lofted; the type is read after a
        // further right-button hold.
        Play.Steps("hold " + buttons + " 3", "hold RightMouseBat 3");
        Assert.Equal(strokeType, Stroke.strokeType);
    }

    [Theory]
    [InlineData("LeftMouseBat", "BlockCoverPace")]
    [InlineData("LeftMouseBat,FootMode", "BFBlockCover")]
    public void FootModeHeldPlaysOffTheBackFoot(string buttons, string clip)
    {
        Play.Bowled();
        // Aiming at 212 84 (direction 1) with Left held plays BlockCoverPace; with FootMode also
        // held, the back-foot BFBlockCover plays instead.
        Play.Steps("mouse 212 84", "hold " + buttons + " 3");
        Assert.Equal(clip, Stroke.currAnim);
    }

    [Fact]
    public void TheStrokeMeetsTheBallAndTheTrackingCameraFollowsIt()
    {
        Play.Bowled();
        var probe = (VelocityProbe)Play.Admin.AddComponent(typeof(VelocityProbe));
        Play.Steps("mouse 900 384", "hold RightMouseBat 5");
        Assert.True(Play.Until(() => (int)World.batHit > 0, 200));
        // Only values 2 to 4 count as a stroke hit here; the bat without a stroke gives 5 and the
        // pad gives 6 in the tests below.
        Assert.InRange((int)World.batHit, 2, 4);
        Assert.Equal(true, World.batCollision);
        // The tracking timer started one 0.02 step before the current time.
        Assert.Equal(Time.time, (float)World.trackingTimerStart + 0.02f, 3);
        Assert.Equal(World.lineStart.z, Ball.transform.position.z, 3);
        var sounds = Engine.Sounds.FindAll(s => s.clip.StartsWith("batHit1"));
        Assert.Equal(2, sounds.Count);
        Assert.InRange(sounds[1].volume, 1f, 1.8f);

        float score = World.batPowerbarScore, before = World.batVelocity;
        Engine.Frame();
        float speed = World.batVelocity;
        // One more frame scales the bat speed by 1 + powerbar score; with a score of 0.182, a
        // speed of 20 becomes 23.64.
        Assert.Equal(before * (1f + score), speed, 3);
        float x = Convert.ToSingle(World.batXang) * Mathf.Deg2Rad, y = Convert.ToSingle(World.batYang) * Mathf.Deg2Rad;
        // The velocity takes y from the sine of batXang and x from the tangent of batYang: x =
        // v·cos(xa)·tan(ya), y = v·sin(xa), z = v·cos(xa), so xa 0 and ya 45° give (v, 0, v);
        // batQuad 2 keeps x and z positive.
        var expected = new Vector3(speed * Mathf.Cos(x) * Mathf.Tan(y), speed * Mathf.Sin(x), speed * Mathf.Cos(x));
        Assert.Equal(2, World.batQuad);
        Assert.True((probe.velocity - expected).magnitude < 1e-3f, probe.velocity + " vs " + expected);

        // The default camera is gone and the tracking camera takes over, widening until its field
        // of view reaches 13; one frame later it faces the ball.
        Assert.Null(GameObject.Find("DefaultCam"));
        var cam = GameObject.Find("TrackingCam");
        Assert.True(cam.camera.enabled);
        Assert.True(Play.Until(() => cam.camera.fieldOfView >= 13f, 100));
        Engine.Frame();
        var toBall = (Ball.transform.position - cam.transform.position).normalized;
        // rotation × forward is the camera's view direction, which must match the unit vector to
        // the ball within 0.001.
        Assert.True((cam.transform.rotation * Vector3.forward - toBall).magnitude < 1e-3f);
    }

    [Fact]
    public void ALoftedStrokeSendsTheBallBackUpThePitch()
    {
        Play.Bowled();
        var probe = (VelocityProbe)Play.Admin.AddComponent(typeof(VelocityProbe));
        Play.Steps("mouse 512 50", "hold LeftMouseBat,RightMouseBat 5");
        Assert.True(Striker.animation.IsPlaying("LoftedStraightDrive"));
        Assert.True(Play.Until(() => (int)World.batHit > 0, 200));
        Assert.InRange((int)World.batHit, 2, 4);
        Engine.Frame();
        // The probe's speed equals batVelocity, and a z below −15 means the ball heads back up the
        // pitch.
        Assert.Equal(World.batVelocity, probe.velocity.magnitude, 1);
        Assert.True(probe.velocity.z < -15f, probe.velocity.ToString());
    }

    [Theory]
    [InlineData(1, -1f, 1f)]
    [InlineData(2, 1f, 1f)]
    [InlineData(3, 1f, -1f)]
    [InlineData(4, -1f, -1f)]
    public void BatQuadPicksTheSigns(int quad, float signX, float signZ)
    {
        Play.Bowled();
        var probe = (VelocityProbe)Play.Admin.AddComponent(typeof(VelocityProbe));
        Play.Steps("mouse 900 384", "hold RightMouseBat 5");
        // Setting batQuad after the stroke starts but before contact picks the quadrant of the
        // launch; the InlineData signs then apply to vix and viz, so quad 3 flips only z.
        World.batQuad = quad;
        Assert.True(Play.Until(() => (int)World.batHit > 0, 200));
        Engine.Frame();
        var expected = new Vector3(signX * (float)World.vix, (float)World.viy, signZ * (float)World.viz);
        Assert.True((probe.velocity - expected).magnitude < 1e-3f, probe.velocity + " vs " + expected);
    }

    [Fact]
    public void APadStopsTheBallWithItsSound()
    {
        // Thrown from 7.5 in z at 0.45 height and 0.18 in x, moving at 20 along +z, the ball meets
        // the right pad, which marks the stop with batHit 6 and drag 0.5.
        Thrown(new Vector3(0.18f, 0.45f, 7.5f), new Vector3(0f, 0f, 20f));
        Assert.True(Play.Until(() => World.padHit != null, 50));
        Assert.Equal("right", World.padHit);
        Assert.Equal(6, World.batHit);
        Assert.Equal(true, World.otherHit);
        Assert.Equal(0.5f, Ball.rigidbody.drag);
        Assert.InRange(Engine.Sounds.Find(s => s.clip == "hitPad").volume, 1f, 1.5f);
    }

    [Theory]
    [InlineData(30f, true)]
    [InlineData(20f, false)]
    public void AStumpFallsOnlyAbove2738(float speed, bool falls)
    {
        // From 9.6 in z at 0.35 height the ball runs into the stumps; only the throw at 30 knocks
        // StumpMidNorth, giving it drag 2.7 and a spin, while the throw at 20 leaves it at rest.
        Thrown(new Vector3(0f, 0.35f, 9.6f), new Vector3(0f, 0f, speed));
        Assert.True(Play.Until(() => Engine.Sounds.Exists(s => s.clip == "hitWicket1"), 50));
        Assert.Equal(0.024f, Ball.rigidbody.drag);
        var stump = GameObject.Find("StumpMidNorth").rigidbody;
        Assert.Equal(falls ? 2.7f : 0f, stump.drag);
        Assert.Equal(falls, stump.angularVelocity.magnitude > 0f);
    }

    [Fact]
    public void TheBatWithoutAStrokeDeadensTheBall()
    {
        Thrown(new Vector3(0.05f, 0.85f, 7.6f), new Vector3(0f, 0f, 20f));
        ((Behaviour)Ball.GetComponent(typeof(BallCollision))).enabled = false;
        // With BallCollision off and collisions between layers 10 and 11 turned back on, the bat
        // alone stops the ball, which the scripts mark with batHit 5, no batCollision and drag 1.
        Physics.IgnoreLayerCollision(10, 11, false);
        Assert.True(Play.Until(() => (int)World.batHit > 0, 50));
        Assert.Equal(5, World.batHit);
        Assert.Equal(false, World.batCollision);
        Assert.Equal(1f, Ball.rigidbody.drag);
        Assert.True(Engine.Sounds.Exists(s => s.clip.StartsWith("batHit1")));
    }
}
