/*
 * Shows where a bowled ball would land by moving a reticule object, and lets the arrow keys steer
 * that landing point while the shared WorldSettings component reports the side as Batting. Main
 * looks up the settings component, a PositionPlayers component and the reticule by scene name;
 * Update and DummyBowl read worldScript and bowlingCursor, which only Main fills. Each frame,
 * Update nudges the aim angles yang and xang held on the settings object and clamps them to its
 * limits. If any arrow key was held, it then calls DummyBowl, which solves the ball's flight from
 * those angles and puts the reticule where the ball meets the ground.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class BowlingCursor : MonoBehaviour
{
    /// <summary>
    /// The scene object named AdminStuff; Main fetches both helper components from it.
    /// </summary>
    public object adminObj;
    /// <summary>
    /// The WorldSettings component, held as object so every access is a late-bound property lookup
    /// by name; it owns the aim angles, limits, release point and physics values read here.
    /// </summary>
    public object worldScript;
    public object ppScript;
    /// <summary>
    /// The reticule game object whose transform DummyBowl moves and Update spins.
    /// </summary>
    public object bowlingCursor;
    public object xval;
    public object zval;
    /// <summary>
    /// When this is 1, Update spins the reticule 4 degrees about its vertical axis per frame. The
    /// arrow-key branches set it to 0 and back to 1 within the same frame, so the spin is never
    /// left off across frames.
    /// </summary>
    public int rotateCursor;
    /// <summary>
    /// Set by any arrow-key branch and cleared after DummyBowl runs, so one held key or several
    /// keys in one frame cause a single recompute.
    /// </summary>
    public bool movedCursor;
    /// <summary>
    /// Scratch values for DummyBowl's trajectory; kept as fields but fully recomputed on every
    /// call.
    /// </summary>
    public object tempyang;
    public object tempz;
    public object tempx;
    public object tempGrav;
    /// <summary>
    /// Either "right" or "left", chosen by DummyBowl by comparing the reticule's x with the current
    /// bowler's x.
    /// </summary>
    public object cursorSide;
    /// <summary>
    /// Seconds spent on the Batting side, summed in Update; nothing in this class resets it.
    /// </summary>
    public float cursorTimer;

    public virtual void DummyBowl()
    {
        // The side test uses the reticule's current position, which is where the previous
        // DummyBowl call placed it.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(bowlingCursor, "transform"), "position"), "x"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(worldScript, "currBowler"), "transform"), "position"), "x"))))
        {
            cursorSide = "right";
            tempyang = UnityRuntimeServices.GetProperty(worldScript, "yang");
        }
        else
        {
            cursorSide = "left";
            // On the left side yang is negated and the sign is applied again by subtracting from
            // ballreleasex, so a negative yang moves the ball left and a positive one right.
            tempyang = RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "yang"), -1f);
        }
        // Angles are stored in degrees; Mathf.Deg2Rad turns them into radians. With bowlVelocity 30
        // and xang 0, viz is 30 and viy is 0.
        RuntimeServices.SetProperty(worldScript, "viz", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlVelocity"), Mathf.Cos(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "xang"), Mathf.Deg2Rad)))));
        RuntimeServices.SetProperty(worldScript, "viy", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlVelocity"), Mathf.Sin(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "xang"), Mathf.Deg2Rad)))));
        // vix is the sideways speed that keeps the ground path at angle tempyang from the z axis:
        // forward speed viz times tan of that angle.
        RuntimeServices.SetProperty(worldScript, "vix", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "viz"), Mathf.Tan(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", tempyang, Mathf.Deg2Rad)))));
        tempGrav = RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "grav"), -1f);
        // Flight time is the positive root of releaseHeight + vy*t - (g/2)*t^2 = 0, taking
        // tempGrav as the downward magnitude (grav negated) and viy as vy. Example: vy 0, g 9.81,
        // release height 2 gives sqrt(39.24)/9.81, about 0.64 s.
        RuntimeServices.SetProperty(worldScript, "flightTime", RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "viy"), Mathf.Sqrt(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", Mathf.Pow(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), 2), RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Multiply", 2, tempGrav), UnityRuntimeServices.GetProperty(worldScript, "ballreleasey")))))), tempGrav));
        // Landing z is release z plus forward speed times flight time; with release z 0, viz 30
        // and flightTime 0.64 that gives 19.2.
        tempz = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "ballreleasez"), RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "viz"), UnityRuntimeServices.GetProperty(worldScript, "flightTime")));
        // Both branches reduce to ballreleasex + viz·tan(yang)·flightTime, because the left branch
        // negates yang and then subtracts. For example, viz 30, yang 5 degrees (tan about 0.0875)
        // and flightTime 0.64 give an offset of about 1.68.
        if (RuntimeServices.EqualityOperator(cursorSide, "right"))
            tempx = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "ballreleasex"), RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "vix"), UnityRuntimeServices.GetProperty(worldScript, "flightTime")));
        else
            tempx = RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(worldScript, "ballreleasex"), RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "vix"), UnityRuntimeServices.GetProperty(worldScript, "flightTime")));
        // y is fixed at 0, so the reticule sits at ground level whatever ballreleasey is.
        Vector3 landingPosition = new Vector3(RuntimeServices.UnboxSingle(tempx), 0, RuntimeServices.UnboxSingle(tempz));
        object cursorTransform = UnityRuntimeServices.GetProperty(bowlingCursor, "transform");
        RuntimeServices.SetProperty(cursorTransform, "position", landingPosition);
        // Hands the changed transform back through the late-bound runtime so the new position
        // reaches bowlingCursor.
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(bowlingCursor, "transform", cursorTransform) });
    }

    public virtual void Update()
    {
        // Aiming and the reticule spin only run while the settings object's cpuSide equals
        // "Batting"; otherwise the reticule stays where it is.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Batting"))
        {
            if (rotateCursor == 1)
                UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(bowlingCursor, "transform"), "Rotate", new object[] { new Vector3(0, 4, 0) }, typeof(MonoBehaviour));
            cursorTimer += Time.deltaTime;
            if (Input.GetKey("left"))
            {
                // Each frame the key is held moves yang by 0.2 degrees, so the rate follows the
                // frame rate: about 12 degrees per second at 60 frames per second.
                RuntimeServices.SetProperty(worldScript, "yang", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(worldScript, "yang"), 0.2f));
                // Clamps to balllimitleft; for example, yang -9.9 with a limit of -10 becomes
                // -10.1 and is reset to -10.
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(worldScript, "yang"), UnityRuntimeServices.GetProperty(worldScript, "balllimitleft"))))
                    RuntimeServices.SetProperty(worldScript, "yang", UnityRuntimeServices.GetProperty(worldScript, "balllimitleft"));
                rotateCursor = 0;
                Vector3 leftAngles = new Vector3(0, 0, 0);
                object leftTransform = UnityRuntimeServices.GetProperty(bowlingCursor, "transform");
                object leftRotation = UnityRuntimeServices.GetProperty(leftTransform, "localRotation");
                // localRotation is a Quaternion, a value type, so the lookup returns a copy.
                // Setting eulerAngles to zero only changes that copy until the next line writes it
                // back through localRotation and transform.
                RuntimeServices.SetProperty(leftRotation, "eulerAngles", leftAngles);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(leftTransform, "localRotation", leftRotation), new UnityRuntimeServices.MemberValueTypeChange(bowlingCursor, "transform", leftTransform) });
                // Turning rotation back on here means the reset above only snaps the reticule
                // upright before it keeps spinning.
                rotateCursor = 1;
                movedCursor = true;
            }

            if (Input.GetKey("right"))
            {
                // Mirror of the left-key branch: it raises yang and clamps it at balllimitright.
                RuntimeServices.SetProperty(worldScript, "yang", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "yang"), 0.2f));
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(worldScript, "yang"), UnityRuntimeServices.GetProperty(worldScript, "balllimitright"))))
                    RuntimeServices.SetProperty(worldScript, "yang", UnityRuntimeServices.GetProperty(worldScript, "balllimitright"));
                rotateCursor = 0;
                Vector3 rightAngles = new Vector3(0, 0, 0);
                object rightTransform = UnityRuntimeServices.GetProperty(bowlingCursor, "transform");
                object rightRotation = UnityRuntimeServices.GetProperty(rightTransform, "localRotation");
                RuntimeServices.SetProperty(rightRotation, "eulerAngles", rightAngles);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(rightTransform, "localRotation", rightRotation), new UnityRuntimeServices.MemberValueTypeChange(bowlingCursor, "transform", rightTransform) });
                rotateCursor = 1;
                movedCursor = true;
            }

            if (Input.GetKey("up"))
            {
                // Up and down change xang, the launch elevation that DummyBowl splits into viy and
                // viz, clamped to balllimitup and balllimitdown.
                RuntimeServices.SetProperty(worldScript, "xang", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "xang"), 0.2f));
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", UnityRuntimeServices.GetProperty(worldScript, "xang"), UnityRuntimeServices.GetProperty(worldScript, "balllimitup"))))
                    RuntimeServices.SetProperty(worldScript, "xang", UnityRuntimeServices.GetProperty(worldScript, "balllimitup"));
                rotateCursor = 0;
                Vector3 upAngles = new Vector3(0, 0, 0);
                object upTransform = UnityRuntimeServices.GetProperty(bowlingCursor, "transform");
                object upRotation = UnityRuntimeServices.GetProperty(upTransform, "localRotation");
                RuntimeServices.SetProperty(upRotation, "eulerAngles", upAngles);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(upTransform, "localRotation", upRotation), new UnityRuntimeServices.MemberValueTypeChange(bowlingCursor, "transform", upTransform) });
                rotateCursor = 1;
                movedCursor = true;
            }

            if (Input.GetKey("down"))
            {
                RuntimeServices.SetProperty(worldScript, "xang", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(worldScript, "xang"), 0.2f));
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(worldScript, "xang"), UnityRuntimeServices.GetProperty(worldScript, "balllimitdown"))))
                    RuntimeServices.SetProperty(worldScript, "xang", UnityRuntimeServices.GetProperty(worldScript, "balllimitdown"));
                rotateCursor = 0;
                Vector3 downAngles = new Vector3(0, 0, 0);
                object downTransform = UnityRuntimeServices.GetProperty(bowlingCursor, "transform");
                object downRotation = UnityRuntimeServices.GetProperty(downTransform, "localRotation");
                RuntimeServices.SetProperty(downRotation, "eulerAngles", downAngles);
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(downTransform, "localRotation", downRotation), new UnityRuntimeServices.MemberValueTypeChange(bowlingCursor, "transform", downTransform) });
                rotateCursor = 1;
                movedCursor = true;
            }

            // Runs after all four key checks, so a diagonal press recomputes the landing point
            // once, using both updated angles.
            if (movedCursor)
            {
                DummyBowl();
                movedCursor = false;
            }
        }
    }

    public BowlingCursor()
    {
        // Starting at 1 makes the reticule spin from the first Batting frame, before any key is
        // pressed.
        rotateCursor = 1;
    }

    public virtual void Main()
    {
        // Lookups are by exact scene object name; the names must match scene objects for the later
        // calls to have targets.
        adminObj = GameObject.Find("AdminStuff");
        worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(WorldSettings) }, typeof(MonoBehaviour));
        ppScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(PositionPlayers) }, typeof(MonoBehaviour));
        bowlingCursor = GameObject.Find("BowlingReticule_Prefab");
        xval = 2;
        zval = 2;
    }
}
