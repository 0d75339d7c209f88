/*
 * Drives a batting power meter. Each BattingPowerbar call raises a charge level, slides a GUI
 * meter texture up by that amount and publishes a scaled score to the world script, until the
 * meter reaches its cap. ShowBattingPowerbar makes the bar visible and clears the score and the
 * mouse-tracking state. ResetBattingPowerbar hides the bar, returns the meter and level to their
 * starting values, and re-aims and hides the batting arrow. Most members are typed object and
 * reached through the Boo runtime, so their property names are resolved only when each call runs.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class BatsmanPlayTheStroke : MonoBehaviour
{
    public object adminObj;

    public object rpScript;

    public object worldScript;

    public object GUI_PowerbarBat;

    public object GUI_PowerbarBat_Texture;

    public object GUI_PowerbarBat_Meter;

    public object GUI_PowerbarBat_Meter_Texture;

    /// <summary>
    /// Charge added to the meter's inset y on every BattingPowerbar call, so the meter moves faster
    /// the longer it charges.
    /// </summary>
    public float Powerbar_Bat_Level;

    public object handedness;

    public object pauseFrame;

    public object pauseLength;

    public bool donePause;

    public object pauseTimerStart;

    public object pauseTime;

    public object animTime;

    public object animFrame;

    public object currAnim;

    public object idleAnim;

    public bool oktopause;

    public bool restartedAnim;

    public object animSpeed;

    public object hiddenBatBar;

    public object batYang;

    public object batXang;

    public object batQuad;

    public object shotVelocityX;

    public object shotVelocityY;

    public object shotVelocityZ;

    public object trackingCam;

    public object trackingTimer;

    public object ballObj;

    public object camObj;

    public object doneonce1;

    public object camBallObj;

    public object groundObj;

    public object bsScript;

    public bool doneFootMode;

    public object headBoneObj;

    public bool doManualAnim;

    public object mouseX;

    public object mouseY;

    public bool domousedir;

    public bool mousedirleft;

    public bool mousedirright;

    public bool mousedirup;

    public bool mousedirdown;

    public object mousedirfinal;

    public bool getmousemovement;

    public bool getmousemovementA;

    public string strokeType;

    public float camDamping;

    public bool smooth;

    /// <summary>
    /// Last charge level recorded while the meter was still below its cap; the published score is
    /// derived from it.
    /// </summary>
    public object pbfinal;

    public object theta;

    public object prevMouseX;

    public object prevMouseY;

    public object gotMouse;

    public bool foundArrow;

    public object battingArrowObj;

    public object centerX;

    public object centerY;

    public Vector3 cursorXY;

    public object angQuad;

    public object finalArrowAngle;

    public bool doneonce2;

    public bool doneonce3;

    public bool doneonce4;

    public object camDist;

    public int count3;

    public object camCollObj;

    public bool charging;

    public bool doneZoomOut;

    public bool doneZoomOut2;

    public object camFOV;

    public object FOVtarget;

    public int oldCount;

    public float damping;

    public object rot;

    private GameObject togCam;

    private ToggleFreeCam toggleScript;

    private object currCam;

    public BatsmanPlayTheStroke()
    {
        this.domousedir = true;
        this.getmousemovement = true;
        this.strokeType = "None";
        // The stroke falls back to IdleLoop only while this is false (see the pause block).
        this.hiddenBatBar = false;
        this.camDamping = 6f;
        this.smooth = true;
        this.count3 = 1;
        this.damping = 6f;
    }

    public virtual void Start()
    {
        this.trackingTimer = 0f;
        this.doneonce1 = false;
        // GameObject.Find matches by name, so the scene needs an object named ToggleCamera
        // carrying a ToggleFreeCam for the cast below to yield a component.
        this.togCam = GameObject.Find("ToggleCamera");
        this.toggleScript = ((ToggleFreeCam)this.togCam.GetComponent(typeof(ToggleFreeCam)));
    }

    public virtual void BattingPowerbar()
    {
        // The level grows by 0.7 on every call, even after the meter stops moving. Starting from
        // the reset inset of 91.92003: call 1 gives level 0.7 and y 92.62, call 2 gives level 1.4
        // and y 94.02, and call 3 gives level 2.1 and y 96.12.
        this.Powerbar_Bat_Level += 0.7f;
        // Once the inset y reaches 204.4978 this block is skipped, so the meter position, pbfinal
        // and batPowerbarScore all freeze at their last values.
        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.GUI_PowerbarBat_Meter, "guiTexture"), "pixelInset"), "y"), 204.4978f)))
        {
            object newInsetY = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.GUI_PowerbarBat_Meter, "guiTexture"), "pixelInset"), "y"), this.Powerbar_Bat_Level);

            // pixelInset is a Rect struct, so the copy edited here must be written back through
            // the texture and the meter object by PropagateValueTypeChanges, or the change is
            // lost.
            object meterTexture = UnityRuntimeServices.GetProperty(this.GUI_PowerbarBat_Meter, "guiTexture");
            object meterInset = UnityRuntimeServices.GetProperty(meterTexture, "pixelInset");
            RuntimeServices.SetProperty(meterInset, "y", newInsetY);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(meterTexture, "pixelInset", meterInset), new UnityRuntimeServices.MemberValueTypeChange(this.GUI_PowerbarBat_Meter, "guiTexture", meterTexture) });
            this.pbfinal = this.Powerbar_Bat_Level;

            // The score is the level divided by 19.25; for example, a level of 2.1 gives about
            // 0.109.
            RuntimeServices.SetProperty(this.worldScript, "batPowerbarScore", RuntimeServices.InvokeBinaryOperator("op_Division", this.pbfinal, 19.25f));
        }
    }

    public virtual void ShowBattingPowerbar()
    {
        RuntimeServices.SetProperty(this.GUI_PowerbarBat_Texture, "enabled", true);
        RuntimeServices.SetProperty(this.GUI_PowerbarBat_Meter_Texture, "enabled", true);
        this.doneonce1 = false;

        // Neither the level nor the meter position changes here, so a fresh charge relies on
        // ResetBattingPowerbar having already zeroed them.
        RuntimeServices.SetProperty(this.worldScript, "batPowerbarScore", 0f);

        // Clearing the previous mouse position and gotMouse means the next mouse reading starts
        // with no prior sample.
        this.prevMouseX = 0;

        this.prevMouseY = 0;

        this.gotMouse = false;
    }

    public virtual void ResetBattingPowerbar()
    {
        RuntimeServices.SetProperty(this.GUI_PowerbarBat_Texture, "enabled", false);
        RuntimeServices.SetProperty(this.GUI_PowerbarBat_Meter_Texture, "enabled", false);

        object meterTexture = UnityRuntimeServices.GetProperty(this.GUI_PowerbarBat_Meter, "guiTexture");
        object meterInset = UnityRuntimeServices.GetProperty(meterTexture, "pixelInset");
        // The meter returns to its starting inset, which is the base that the BattingPowerbar
        // increments add to.
        RuntimeServices.SetProperty(meterInset, "y", 91.92003f);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(meterTexture, "pixelInset", meterInset), new UnityRuntimeServices.MemberValueTypeChange(this.GUI_PowerbarBat_Meter, "guiTexture", meterTexture) });
        // Zeroing the level restarts the growth sequence at 0.7 per step.
        this.Powerbar_Bat_Level = 0;

        // The arrow is looked up by name on every reset and kept in battingArrowObj for the other
        // members to use.
        this.battingArrowObj = GameObject.Find("BattingArrow");

        object arrowTransform = UnityRuntimeServices.GetProperty(this.battingArrowObj, "transform");
        object arrowRotation = UnityRuntimeServices.GetProperty(arrowTransform, "rotation");
        // The rotation copy is given fixed Euler angles and pushed back through the transform in
        // the same way as the meter's inset.
        RuntimeServices.SetProperty(arrowRotation, "eulerAngles", new Vector3(90f, -180f, 0f));
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(arrowTransform, "rotation", arrowRotation), new UnityRuntimeServices.MemberValueTypeChange(this.battingArrowObj, "transform", arrowTransform) });

        object arrowRenderer = UnityRuntimeServices.GetProperty(this.battingArrowObj, "renderer");
        // The renderer is disabled, so the arrow stays invisible until some other code enables it
        // again.
        RuntimeServices.SetProperty(arrowRenderer, "enabled", false);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(this.battingArrowObj, "renderer", arrowRenderer) });
    }
}
