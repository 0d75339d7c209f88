/*
 * Builds a small scene (an admin object with WorldSettings and BowlingCursor, a reticule and a
 * bowler), holds the right arrow and checks that yang rises and then stops at balllimitright. It
 * then works out the ball's landing point by projectile motion and checks that the reticule stands
 * on it.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AimTests
{
    // The arrow keys move yang by 0.2 a frame up to balllimitright, and the reticule stands where
    // the ball would land.
    [Fact]
    public void RightMovesYangAndTheReticuleToTheLandingPoint()
    {
        Engine.Reset();
        var admin = new GameObject("AdminStuff");
        var world = (WorldSettings)admin.AddComponent(typeof(WorldSettings));
        admin.AddComponent(typeof(BowlingCursor));
        var reticule = new GameObject("BowlingReticule_Prefab");
        var bowler = new GameObject("Bowler");
        bowler.transform.position = new Vector3(-0.65f, 0f, -12f);
        world.currBowler = bowler;
        Engine.Load();
        Engine.Frame();
        world.cpuSide = "Batting";
        // A reticule left of the bowler still follows a positive yang to the right.
        reticule.transform.position = new Vector3(-5f, 0f, 0f);

        Input.Hold("right", true);
        for (int i = 1; i <= 10; i++)
        {
            Engine.Frame();
            Assert.Equal(0.2f * i, (float)world.yang, 3);
            Assert.True(reticule.transform.position.x > (float)world.ballreleasex);
        }
        // After these extra held frames yang must sit exactly at balllimitright.
        for (int i = 0; i < 30; i++) Engine.Frame();
        Assert.Equal(world.balllimitright, world.yang);

        float v = (float)world.bowlVelocity, x = (float)world.xang * Mathf.Deg2Rad, y = (float)world.yang * Mathf.Deg2Rad;
        // t is the positive root of ballreleasey + v·sin(x)·t − 4.9t² = 0, the time the ball takes
        // to fall to the ground.
        float viz = v * Mathf.Cos(x), t = (v * Mathf.Sin(x) + Mathf.Sqrt(Mathf.Pow(v * Mathf.Sin(x), 2) + 2 * 9.8f * (float)world.ballreleasey)) / 9.8f;
        // Yang turns the path sideways by viz·tan(yang)·t in x.
        Vector3 landing = new Vector3((float)world.ballreleasex + viz * Mathf.Tan(y) * t, 0f, (float)world.ballreleasez + viz * t);
        Assert.True((reticule.transform.position - landing).magnitude < 1e-3f, reticule.transform.position + " vs " + landing);
    }
}
