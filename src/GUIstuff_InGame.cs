/*
 * Runs the bowling powerbar and the first camera setup, reading and writing shared state on the
 * WorldSettings component through late-bound property calls. When worldScript raises
 * showPowerbar_Bowl, Update shows the bar and clears the guard flags. Holding Space fills the
 * meter. Releasing it turns the charge into bowlPower, rescales the stored ball speed and angle,
 * calls DummyBowl on the BowlingCursor component and shows the reticule. OnGUI waits for
 * logoFaded, then forces cpuSide to Batting and places the net camera once. Update and OnGUI need
 * the references that Main fills and the toggle script that Start finds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUIstuff_InGame : MonoBehaviour
{
    public object adminObj;

    public object worldScript;

    public object cursorScript;

    public object GUI_PowerbarBowl;

    public object GUI_PowerbarBowl_Texture;

    public object GUI_PowerbarBowl_Meter;

    public object GUI_PowerbarBowl_Meter_Texture;

    public object reticuleObj;

    /// <summary>
    /// Charge built while Space is held. It rises 0.2 per frame and serves as the meter's per-frame
    /// step and, on release, as the bowl power before the 8.4 cap.
    /// </summary>
    public float pbscale = 0f;

    public object percentReduction1;

    public object strikeBatsmanObj;

    public object sw;

    public object sh;

    /// <summary>
    /// Set once the net camera has been placed, so OnGUI places it only once.
    /// </summary>
    public bool setupcams = false;

    /// <summary>
    /// Blocks a second release from being handled; cleared only when a new powerbar is requested.
    /// </summary>
    public bool doneonce1 = false;

    /// <summary>
    /// Stops charging after a release until the next powerbar request.
    /// </summary>
    public bool donepb = false;

    private GameObject togCam;

    /// <summary>
    /// Its camera1 is the camera that SetupNetCam moves; it is set in Start.
    /// </summary>
    private ToggleFreeCam toggleScript;

    private object currCam;

    public virtual void Start()
    {
        togCam = GameObject.Find("ToggleCamera");
        toggleScript = (ToggleFreeCam)togCam.GetComponent(typeof(ToggleFreeCam));
    }

    public virtual void Update()
    {
        // showPowerbar_Bowl acts as a one-shot request that is cleared right after the bar is
        // shown. Resetting both guard flags here is what lets the next charge and release be
        // handled.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "showPowerbar_Bowl"), true))
        {
            RuntimeServices.SetProperty(GUI_PowerbarBowl_Texture, "enabled", true);
            RuntimeServices.SetProperty(GUI_PowerbarBowl_Meter_Texture, "enabled", true);
            RuntimeServices.SetProperty(worldScript, "showPowerbar_Bowl", false);
            doneonce1 = false;
            donepb = false;
        }

        object percentChange;
        // Charging needs a side other than None, no release since the last request, and runupStage
        // 0.
        if (Input.GetKey(KeyCode.Space) && !RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "None") && !donepb && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "runupStage"), 0))
        {
            // pbscale keeps growing even when the meter is capped, and it is added to y each
            // frame, so the steps speed up: after three frames y has risen 0.2 + 0.4 + 0.6 = 1.2.
            pbscale += 0.2f;
            // The meter only moves while its y is at most 69.07154, so the last step can pass that
            // limit by up to the current pbscale.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(GUI_PowerbarBowl_Meter, "guiTexture"), "pixelInset"), "y"), 69.07154f)))
            {
                object insetY = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(GUI_PowerbarBowl_Meter, "guiTexture"), "pixelInset"), "y"), pbscale);
                object meterTexture = UnityRuntimeServices.GetProperty(GUI_PowerbarBowl_Meter, "guiTexture");
                object meterInset = UnityRuntimeServices.GetProperty(meterTexture, "pixelInset");
                RuntimeServices.SetProperty(meterInset, "y", insetY);
                // pixelInset is a Rect struct, so the new y has to be written back through
                // pixelInset and then guiTexture to reach the texture.
                UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(meterTexture, "pixelInset", meterInset), new UnityRuntimeServices.MemberValueTypeChange(GUI_PowerbarBowl_Meter, "guiTexture", meterTexture) });
            }
        }

        // Release is checked on key up and, unlike charging, tests neither runupStage nor donepb;
        // doneonce1 alone stops it repeating.
        if (Input.GetKeyUp("space") && !RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "None") && !doneonce1)
        {
            donepb = true;
            doneonce1 = true;
            // Finds the striker batsman by name on each release, sets its BattingStance1 clip to
            // speed 0.2, clamps it on its last frame and cross-fades to it.
            strikeBatsmanObj = GameObject.Find("Batsman_Strike");
            RuntimeServices.SetProperty(RuntimeServices.GetSlice(strikeBatsmanObj, "animation", new object[] { "BattingStance1" }), "speed", 0.2f);
            RuntimeServices.SetProperty(RuntimeServices.GetSlice(strikeBatsmanObj, "animation", new object[] { "BattingStance1" }), "wrapMode", WrapMode.ClampForever);
            UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(strikeBatsmanObj, "animation"), "CrossFade", new object[] { "BattingStance1" }, typeof(MonoBehaviour));
            RuntimeServices.SetProperty(GUI_PowerbarBowl_Texture, "enabled", false);
            object resetTexture = UnityRuntimeServices.GetProperty(GUI_PowerbarBowl_Meter, "guiTexture");
            object resetInset = UnityRuntimeServices.GetProperty(resetTexture, "pixelInset");
            // Puts the meter back at its starting height, so the next request fills from there.
            RuntimeServices.SetProperty(resetInset, "y", -72.35161f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(resetTexture, "pixelInset", resetInset), new UnityRuntimeServices.MemberValueTypeChange(GUI_PowerbarBowl_Meter, "guiTexture", resetTexture) });
            // bowlPower is pbscale capped at 8.4, which is reached after 42 frames of holding
            // Space. Each formula below reads the capped value back from worldScript.
            RuntimeServices.SetProperty(worldScript, "bowlPower", pbscale);
            if (!(pbscale < 8.4f))
            {
                RuntimeServices.SetProperty(worldScript, "bowlPower", 8.4f);
            }

            // For a pacer, percentChange = 28.54 - 3.4 × power, and the stored speed is scaled by
            // 1 - percentChange/100. Power 0.2 gives 27.86, so ×0.7214; power 8.4 gives -0.02, so
            // ×1.0002. The scaling applies to whatever bowlVelocityKPH already holds, and
            // bowlVelocity is then recomputed from it through convertKPH.
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
            {
                percentChange = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 28.54f, RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlPower"), 3.4f));
                RuntimeServices.SetProperty(worldScript, "bowlVelocityKPH", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH"), RuntimeServices.InvokeBinaryOperator("op_Subtraction", 1f, RuntimeServices.InvokeBinaryOperator("op_Division", percentChange, 100f))));
                RuntimeServices.SetProperty(worldScript, "bowlVelocity", UnityRuntimeServices.Invoke(worldScript, "convertKPH", new object[] { UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH") }, typeof(MonoBehaviour)));
            }
            else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "bowlPower"), 4.2f)))
            {
                // Below power 4.2 for other bowlers, percentChange = 9.513 - 2.26 × power lowers
                // the speed and raises xang by the same percent: power 2 gives 4.993, so speed
                // ×0.95007 and xang ×1.04993.
                percentChange = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 9.513f, RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlPower"), 2.26f));
                RuntimeServices.SetProperty(worldScript, "bowlVelocityKPH", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH"), RuntimeServices.InvokeBinaryOperator("op_Subtraction", 1f, RuntimeServices.InvokeBinaryOperator("op_Division", percentChange, 100f))));
                RuntimeServices.SetProperty(worldScript, "bowlVelocity", UnityRuntimeServices.Invoke(worldScript, "convertKPH", new object[] { UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH") }, typeof(MonoBehaviour)));
                RuntimeServices.SetProperty(worldScript, "xang", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "xang"), RuntimeServices.InvokeBinaryOperator("op_Addition", 1f, RuntimeServices.InvokeBinaryOperator("op_Division", percentChange, 100f))));
            }
            else
            {
                // From 4.2 up the sign flips, so the ball speeds up and xang shrinks: power 8.4
                // gives percentChange 9.471, speed ×1.09471 and xang ×0.90529.
                percentChange = RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", 9.513f, RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlPower"), 2.26f)), -1f);
                RuntimeServices.SetProperty(worldScript, "bowlVelocityKPH", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH"), RuntimeServices.InvokeBinaryOperator("op_Addition", 1f, RuntimeServices.InvokeBinaryOperator("op_Division", percentChange, 100f))));
                RuntimeServices.SetProperty(worldScript, "bowlVelocity", UnityRuntimeServices.Invoke(worldScript, "convertKPH", new object[] { UnityRuntimeServices.GetProperty(worldScript, "bowlVelocityKPH") }, typeof(MonoBehaviour)));
                RuntimeServices.SetProperty(worldScript, "xang", RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityRuntimeServices.GetProperty(worldScript, "xang"), RuntimeServices.InvokeBinaryOperator("op_Subtraction", 1f, RuntimeServices.InvokeBinaryOperator("op_Division", percentChange, 100f))));
            }

            // Called only after bowlVelocityKPH, bowlVelocity and xang have been updated for this
            // release.
            UnityRuntimeServices.Invoke(cursorScript, "DummyBowl", new object[0], typeof(MonoBehaviour));

            // Clearing the charge here makes the next request start from zero.
            pbscale = 0;
            RuntimeServices.SetProperty(GUI_PowerbarBowl_Meter_Texture, "enabled", false);
            // With the meter hidden, worldScript is told to show spin and the reticule renderer is
            // switched on.
            RuntimeServices.SetProperty(worldScript, "showBowlSpin", true);
            object reticuleRenderer = UnityRuntimeServices.GetProperty(reticuleObj, "renderer");
            RuntimeServices.SetProperty(reticuleRenderer, "enabled", true);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(reticuleObj, "renderer", reticuleRenderer) });

            doneonce1 = true;
        }
    }

    public virtual void SetupNetCam()
    {
        // Places camera1 for the net view. A pacer while cpuSide is Bowling gets a lower position,
        // further along negative z, and a smaller pitch than every other case. Both cases use
        // field of view 13.2608.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Bowling") && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
        {
            Vector3 camPosition = new Vector3(0f, 3.606311f, -29.84823f);
            object camTransform = UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
            RuntimeServices.SetProperty(camTransform, "position", camPosition);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform) });

            Vector3 camAngles = new Vector3(5.589768f, 0f, 0f);
            object rotTransform = UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
            object rotation = UnityRuntimeServices.GetProperty(rotTransform, "rotation");
            RuntimeServices.SetProperty(rotation, "eulerAngles", camAngles);
            // rotation is a Quaternion struct, so eulerAngles is set on the fetched value and then
            // written back through rotation and transform.
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(rotTransform, "rotation", rotation), new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", rotTransform) });
            object cam = UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
            RuntimeServices.SetProperty(cam, "fieldOfView", 13.2608f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", cam) });
        }
        else
        {
            Vector3 camPosition = new Vector3(0f, 3.949123f, -26.00462f);
            object camTransform = UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
            RuntimeServices.SetProperty(camTransform, "position", camPosition);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform) });

            Vector3 camAngles = new Vector3(8.512076f, 0f, 0f);
            object rotTransform = UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
            object rotation = UnityRuntimeServices.GetProperty(rotTransform, "rotation");
            RuntimeServices.SetProperty(rotation, "eulerAngles", camAngles);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(rotTransform, "rotation", rotation), new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", rotTransform) });
            object cam = UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
            RuntimeServices.SetProperty(cam, "fieldOfView", 13.2608f);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", cam) });
        }
    }

    public virtual void OnGUI()
    {
        // Runs once, after PositionLogo reports logoFaded. Because cpuSide is set to Batting just
        // before, SetupNetCam takes its else branch from this call.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "logoFaded"), true) && !setupcams)
        {
            sw = Screen.width;
            sh = Screen.height;

            RuntimeServices.SetProperty(worldScript, "cpuSide", "Batting");
            SetupNetCam();

            setupcams = true;
        }
    }

    /// <summary>
    /// Finds the shared objects and components by name. Update uses these fields without null
    /// checks.
    /// </summary>
    public virtual void Main()
    {
        adminObj = GameObject.Find("AdminStuff");
        worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(WorldSettings) }, typeof(MonoBehaviour));
        cursorScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(BowlingCursor) }, typeof(MonoBehaviour));
        GUI_PowerbarBowl = GameObject.Find("GUI_PowerbarBowl");
        GUI_PowerbarBowl_Texture = UnityRuntimeServices.Invoke(GUI_PowerbarBowl, "GetComponent", new object[] { typeof(GUITexture) }, typeof(MonoBehaviour));
        GUI_PowerbarBowl_Meter = GameObject.Find("GUI_PowerbarBowl_Meter");
        GUI_PowerbarBowl_Meter_Texture = UnityRuntimeServices.Invoke(GUI_PowerbarBowl_Meter, "GetComponent", new object[] { typeof(GUITexture) }, typeof(MonoBehaviour));
        reticuleObj = GameObject.Find("BowlingReticule_Prefab");
    }
}
