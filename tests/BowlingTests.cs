/*
 * Drives the bowling scripts with key presses and held keys, most tests starting from Play.Nets,
 * then reads the results from Play.World, the CameraBall's BowlSpin component, the bowler's
 * animations and Engine.Sounds. Keypad keys choose a pace grip or a spin direction, q switches to
 * the spinner, and holding space fills the power meter, whose release sets speed, angle and runup
 * stage. Bowl runs a whole delivery with the grip and mval overridden at the action mark and
 * returns the ball's velocity on each side of the first bounce.
 */
using System;
using UnityEngine;
using Xunit;

public class BowlingTests
{
    static GameObject Ball => GameObject.Find("Ball");
    static BowlSpin Spin => (BowlSpin)GameObject.Find("CameraBall").GetComponent(typeof(BowlSpin));

    [Fact]
    public void KeypadSixStartsAnOffcutThatTurnsTheCameraBallAndUnwinds()
    {
        Play.Nets();
        Play.Steps("press [6]");
        var world = Play.World;
        Assert.Equal("offcut", world.paceGrip);
        Assert.Equal("right", world.spinDir);
        Assert.Equal(1, Spin.startedSpinning);
        float count = Spin.count;
        Play.Steps("wait 5");
        // BowlSpin's count grows by 0.6 a frame and is mirrored into mval, so a count of 100 would
        // be 103 after five frames.
        Assert.Equal(count + 5 * 0.6f, Spin.count, 3);
        Assert.Equal(Spin.count, (float)world.mval, 3);
        // The spin stops by itself within 200 steps, before the next grip is pressed; r then
        // resets the CameraBall to 270° about x and mval to 100.
        Assert.True(Play.Until(() => Spin.startedSpinning == 0, 200));
        Play.Steps("press [7]");
        Assert.Equal("outswing", world.paceGrip);
        Play.Steps("press [9]");
        Assert.Equal("inswing", world.paceGrip);
        Play.Steps("press r");
        Assert.Equal(new Vector3(270f, 0f, 0f), Spin.transform.localRotation.eulerAngles);
        Assert.Equal(100f, world.mval);
    }

    [Fact]
    public void ASpinnerSpinsFourWays()
    {
        Play.Nets();
        Play.Steps("press q");
        var world = Play.World;
        Assert.Equal("Spinner", world.currBowlerType);
        // For the spinner, keypad 6, 4, 8 and 2 give right, left, up and down, and each spin is
        // waited out before the next key.
        foreach (var (key, dir) in new[] { ("[6]", "right"), ("[4]", "left"), ("[8]", "up"), ("[2]", "down") })
        {
            Play.Steps("press " + key);
            Assert.Equal(dir, world.spinDir);
            Assert.True(Play.Until(() => Spin.startedSpinning == 0, 200));
        }
    }

    [Fact]
    public void HoldingSpaceFillsTheMeterAndLettingGoSetsThePower()
    {
        Play.Nets();
        var world = Play.World;
        var gui = (GUIstuff_InGame)Play.Admin.GetComponent(typeof(GUIstuff_InGame));
        // Input.Hold keeps space down across the steps, so the meter is read while still held; 10
        // frames give a pbscale of 2, or 0.2 a frame.
        Input.Hold("space", true);
        Play.Steps("wait 10");
        Assert.Equal(2f, gui.pbscale, 3);
        Input.Hold("space", false);
        Play.Steps("wait 1");
        Assert.Equal(2f, (float)world.bowlPower, 3);
        // Worked pace speed: power 2 gives 101 × (1 − (28.54 − 6.8)/100) = 101 × 0.7826 ≈ 79.04
        // km/h, which is about 21.96 m/s after dividing by 3.6.
        Assert.Equal(101f * (1f - (28.54f - 2f * 3.4f) / 100f), (float)world.bowlVelocityKPH, 3);
        Assert.Equal((float)world.bowlVelocityKPH / 3.6f, (float)world.bowlVelocity, 3);
        Assert.False(((GUITexture)GameObject.Find("GUI_PowerbarBowl_Meter").GetComponent(typeof(GUITexture))).enabled);
        Assert.True(GameObject.Find("BowlingReticule_Prefab").renderer.enabled);
        // Letting go hides the meter, shows the reticule and moves the delivery to runup stage 1.
        Assert.Equal(1, world.runupStage);
    }

    [Fact]
    public void APowerHeldPastTheCapGivesTheCap()
    {
        Play.Nets();
        Play.Steps("hold space 50");
        // At 0.2 a frame, 50 frames would reach 10, but the power stops at 8.4.
        Assert.Equal(8.4f, Play.World.bowlPower);
    }

    [Theory]
    [InlineData(10, 2f)]   // below 4.2: slower and loopier
    [InlineData(30, 6f)]   // from 4.2 up: faster and flatter
    public void ASpinnersPowerSetsSpeedAndLoop(int frames, float power)
    {
        Play.Nets();
        Play.Steps("press q", "hold space " + frames);
        var world = Play.World;
        // The spinner's curve is mirrored around power 4.2. Power 2 gives change (9.513 −
        // 4.52)/100 = 0.04993, so 56 × 0.95007 ≈ 53.20 km/h and xang 13 × 1.04993 ≈ 13.65. Power 6
        // gives change −(9.513 − 13.56)/100 = 0.04047, so 58.27 km/h and xang 12.47.
        float change = power < 4.2f ? (9.513f - power * 2.26f) / 100f : -(9.513f - power * 2.26f) / 100f;
        float kph = power < 4.2f ? 56f * (1f - change) : 56f * (1f + change);
        float xang = power < 4.2f ? 13f * (1f + change) : 13f * (1f - change);
        Assert.Equal(kph, (float)world.bowlVelocityKPH, 3);
        Assert.Equal(xang, (float)world.xang, 3);
    }

    [Fact]
    public void TheDeliveryRunsUpReleasesAndBounces()
    {
        Play.Nets();
        // Holding right first moves the cursor; the bowler then runs up through stage 2 at z ≥
        // −20, stage 3 at z ≥ −12.5 with the Lee clip, and stage 4.
        Play.Steps("hold right 5", "hold space 10");
        var world = Play.World;
        var bowler = GameObject.Find("Fielder11");
        Assert.Equal(1, world.runupStage);
        Assert.True(bowler.animation.IsPlaying("Runup"));
        Assert.True(Play.Until(() => (int)world.runupStage == 2));
        Assert.True(bowler.transform.position.z >= -20f);
        Assert.True(Play.Until(() => (int)world.runupStage == 3));
        Assert.True(bowler.transform.position.z >= -12.5f);
        Assert.True(bowler.animation.IsPlaying("Lee"));
        Assert.True(Play.Until(() => (int)world.runupStage == 4));
        // The ball is released within 5 steps of stage 4, when it loses its parent.
        Assert.True(Play.Until(() => Ball.transform.parent == null, 5));
        Assert.True(world.ballLive);
        // The cursor is right of the bowler, so the launch keeps vix's sign.
        var launch = new Vector3((float)world.vix, (float)world.viy, (float)world.viz);
        Assert.True((Ball.rigidbody.velocity - launch).magnitude < 0.3f, Ball.rigidbody.velocity + " vs " + launch);
        // After the first bounce, ballBounce plays at a volume of 0.5 to 1 and the ball is rising.
        Assert.True(Play.Until(() => Equals(world.bounceNum, 1), 100));
        var bounce = Engine.Sounds.Find(s => s.clip == "ballBounce");
        Assert.InRange(bounce.volume, 0.5f, 1f);
        Assert.True(Ball.rigidbody.velocity.y > 0f);
    }

    // Bowls with the grip and mval set at the action mark; gives the ball's velocity just
    // before and just after the bounce.
    static (Vector3 before, Vector3 after) Bowl(string grip, float mval)
    {
        Play.Nets();
        Play.Steps("hold space 10");
        var world = Play.World;
        Play.Until(() => (int)world.runupStage == 3);
        world.paceGrip = grip;
        world.mval = mval;
        Vector3 before = Vector3.zero;
        // Velocity is sampled on every step while bounceNum is 0, so the last sample is from the
        // step just before the bounce; one more frame after bounceNum reaches 1 gives the after
        // value.
        Play.Until(() => { if (Equals(world.bounceNum, 0)) before = Ball.rigidbody.velocity; return Equals(world.bounceNum, 1); });
        Engine.Frame();
        return (before, Ball.rigidbody.velocity);
    }

    [Fact]
    public void InswingDriftsTheOtherWayFromOutswing()
    {
        float inswing = Bowl("inswing", 50f).before.x, outswing = Bowl("outswing", 50f).before.x;
        // Straight at the stumps (vix 0): inswing drifts to +x, outswing to -x.
        Assert.True(inswing > 0f && outswing < 0f, inswing + " vs " + outswing);
    }

    [Fact]
    public void AnOffcutKicksSidewaysOnceAfterTheBounce()
    {
        var (before, after) = Bowl("offcut", 41f);
        // At mval 41 the offcut adds 0.5 to x at the bounce, to one decimal place; at mval 100, x
        // is unchanged to two decimal places, so the kick depends on mval.
        Assert.Equal(before.x + 0.5f, after.x, 1);
        var (plainBefore, plainAfter) = Bowl("offcut", 100f);
        Assert.Equal(plainBefore.x, plainAfter.x, 2);
    }

    [Fact]
    public void TheBallIsReleasedOnceADelivery()
    {
        Play.Released();
        float released = Ball.rigidbody.velocity.y;
        Play.Steps("wait 10");
        // After release only gravity changes the vertical speed: 10 steps of 9.81 × 0.02 take
        // 1.962 off it, and the ball stays unparented.
        Assert.Equal(released - 10 * 9.81f * 0.02f, Ball.rigidbody.velocity.y, 1);
        Assert.Null(Ball.transform.parent);
    }

    [Fact]
    public void ResetGivesThePacersAndTheSpinnersReleaseValues()
    {
        Play.Nets();
        var world = Play.World;
        // These are the pacer's release point and limits after Nets; q switches to the spinner's,
        // with a bowlVelocity of 56 / 3.6 ≈ 15.56 m/s.
        Assert.Equal(1.745718f, world.ballreleasey);
        Assert.Equal(-0.5566217f, world.ballreleasex);
        Assert.Equal(10f, world.balllimitright);
        Assert.Equal(-5f, world.xang);
        Play.Steps("press q");
        Assert.Equal(1.604762f, world.ballreleasey);
        Assert.Equal(-0.4050403f, world.ballreleasex);
        Assert.Equal(30, world.balllimitup);
        Assert.Equal(13f, world.xang);
        Assert.Equal(56f / 3.6f, (float)world.bowlVelocity, 3);
    }
}
