/*
 * Fades the logo's GUITexture out once worldScript reports gameStarted, then flags logoFaded and
 * destroys the logo object. Update calls FadeLogo each frame until logoFaded turns true, and
 * GUIstuff_InGame waits on that flag to set up its camera.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PositionLogo : MonoBehaviour
{
    public object adminObj;

    public object worldScript;

    public object logo;

    public object logo_Texture;

    public float guialpha = 0.45f;

    public virtual void FadeLogo()
    {
        // Alpha drops by 0.006 per call from 0.45, so it reaches zero after about 75 frames. Color
        // is a struct, so it is written back after a is changed.
        guialpha -= 0.006f;
        object color = UnityRuntimeServices.GetProperty(logo_Texture, "color");
        RuntimeServices.SetProperty(color, "a", guialpha);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(logo_Texture, "color", color) });
        if (guialpha <= 0)
        {
            // Setting logoFaded first stops Update from calling FadeLogo again once the logo is
            // destroyed.
            RuntimeServices.SetProperty(worldScript, "logoFaded", true);
            UnityEngine.Object.Destroy((UnityEngine.Object)Boo.Lang.Runtime.RuntimeServices.Coerce(logo, typeof(UnityEngine.Object)));
        }

        Screen.showCursor = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "gameStarted"), true) && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "logoFaded"), false))
        {
            FadeLogo();
        }
    }

    public virtual void Main()
    {
        adminObj = GameObject.Find("AdminStuff");
        worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] { typeof(WorldSettings) }, typeof(MonoBehaviour));
        logo = GameObject.Find("TAOC-logo");
        logo_Texture = UnityRuntimeServices.Invoke(logo, "GetComponent", new object[] { typeof(GUITexture) }, typeof(MonoBehaviour));
    }
}
