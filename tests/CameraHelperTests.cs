/*
 * Tests four small camera and scene helpers outside the game, on bare GameObjects. Each test
 * resets the engine, builds its objects, adds the component under test and sets its fields. It
 * then calls Engine.Load once and steps Engine.Frame to check positions, rotations or whether
 * objects still exist. Pair gives a fresh engine with a target at the origin and an empty camera
 * object, so it must run before any object is made.
 */
using UnityEngine;
using Xunit;

public class CameraHelperTests
{
    static (GameObject target, GameObject cam) Pair()
    {
        Engine.Reset();
        var target = new GameObject("Target");
        target.transform.position = new Vector3(0f, 0f, 0f);
        return (target, new GameObject("Cam"));
    }

    [Fact]
    public void SmoothFollowSettlesBehindAndAboveItsTarget()
    {
        var (target, cam) = Pair();
        var follow = (SmoothFollow)cam.AddComponent(typeof(SmoothFollow));
        follow.target = target.transform;
        Engine.Load();
        Engine.Frame();
        // After one frame the camera is already 10 behind the target, but its height has only
        // reached 0.2 (5 × 2 × 0.02), so only the height is eased.
        Assert.Equal(5f * 2f * 0.02f, cam.transform.position.y, 3);
        Assert.Equal(-10f, cam.transform.position.z, 3);
        // After 300 more frames it has settled within 0.01 of (0, 5, −10), and its forward vector
        // matches the direction to the target to within 0.001.
        for (int i = 0; i < 300; i++) Engine.Frame();
        Assert.True((cam.transform.position - new Vector3(0f, 5f, -10f)).magnitude < 0.01f);
        Assert.True((cam.transform.rotation * Vector3.forward - (target.transform.position - cam.transform.position).normalized).magnitude < 1e-3f);
    }

    /// <summary>
    /// With smoothing off, one frame turns the camera the full 90° toward a target on +x; with it
    /// on, one frame turns 12% of that, 10.8°.
    /// </summary>
    [Theory]
    [InlineData(false, 1f)]
    [InlineData(true, 0.12f)]
    public void SmoothLookAtTurnsTowardItsTarget(bool smooth, float share)
    {
        var (target, cam) = Pair();
        target.transform.position = new Vector3(10f, 0f, 0f);
        // A kinematic Rigidbody is added first so the test can check that SmoothLookAt sets
        // freezeRotation on it.
        cam.AddComponent(typeof(Rigidbody));
        cam.rigidbody.isKinematic = true;
        var look = (SmoothLookAt)cam.AddComponent(typeof(SmoothLookAt));
        look.target = target.transform;
        look.smooth = smooth;
        Engine.Load();
        Engine.Frame();
        Assert.True(cam.rigidbody.freezeRotation);
        Assert.Equal(90f * share, cam.transform.eulerAngles.y, 1);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TimedObjectDestructorDestroysAfterItsTime(bool detachChildren)
    {
        Engine.Reset();
        var parent = new GameObject("Timed");
        var child = new GameObject("Child");
        child.transform.parent = parent.transform;
        var timer = (TimedObjectDestructor)parent.AddComponent(typeof(TimedObjectDestructor));
        timer.timeOut = 0.1f;
        timer.detachChildren = detachChildren;
        Engine.Load();
        // With a 0.1 timeout the object survives four frames and is gone by the seventh.
        for (int i = 0; i < 4; i++) Engine.Frame();
        Assert.NotNull(GameObject.Find("Timed"));
        for (int i = 0; i < 3; i++) Engine.Frame();
        Assert.Null(GameObject.Find("Timed"));
        // The child outlives its parent only when detachChildren is set; otherwise it is destroyed
        // along with the parent.
        Assert.Equal(detachChildren, GameObject.Find("Child") != null);
    }

    [Fact]
    public void SleepBodiesKeepsItsBodyStillUntilWoken()
    {
        Engine.Reset();
        var stump = new GameObject("Stump");
        stump.AddComponent(typeof(Rigidbody));
        stump.AddComponent(typeof(SleepBodies));
        Engine.Load();
        // Ten frames leave the body exactly at the origin, so SleepBodies holds it still.
        for (int i = 0; i < 10; i++) Engine.Frame();
        Assert.Equal(Vector3.zero, stump.transform.position);
        // An impulse wakes the body, and one frame later it has moved off y = 0.
        stump.rigidbody.AddForce(Vector3.up, ForceMode.Impulse);
        Engine.Frame();
        Assert.True(stump.transform.position.y != 0f);
    }
}
