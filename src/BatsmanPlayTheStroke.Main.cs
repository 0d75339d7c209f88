/*
 * Looks up the scene objects that the batting code uses by name and stores them in this class's
 * fields, along with the ReadPlayers, WorldSettings, GUITexture and BowlSpin components taken from
 * them. It then sets mouseX and mouseY to zero and mousedirfinal to 5. The components come back as
 * untyped objects from late-bound GetComponent calls.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Object = UnityEngine.Object;

public partial class BatsmanPlayTheStroke : MonoBehaviour
{
	public virtual void Main()
	{
		adminObj = GameObject.Find("AdminStuff");
		rpScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[1] { typeof(ReadPlayers) }, typeof(MonoBehaviour));
		worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[1] { typeof(WorldSettings) }, typeof(MonoBehaviour));
		GUI_PowerbarBat = GameObject.Find("GUI_PowerbarBat");
		GUI_PowerbarBat_Texture = UnityRuntimeServices.Invoke(GUI_PowerbarBat, "GetComponent", new object[1] { typeof(GUITexture) }, typeof(MonoBehaviour));
		GUI_PowerbarBat_Meter = GameObject.Find("GUI_PowerbarBat_Meter");
		GUI_PowerbarBat_Meter_Texture = UnityRuntimeServices.Invoke(GUI_PowerbarBat_Meter, "GetComponent", new object[1] { typeof(GUITexture) }, typeof(MonoBehaviour));
		trackingCam = GameObject.Find("TrackingCam");
		camBallObj = GameObject.Find("CameraBall");
		groundObj = GameObject.Find("GroundColl");
		// BowlSpin is read from CameraBall, the object this code treats as the visible spinning
		// ball.
		bsScript = UnityRuntimeServices.Invoke(camBallObj, "GetComponent", new object[1] { typeof(BowlSpin) }, typeof(MonoBehaviour));
		mouseX = 0f;
		mouseY = 0f;
		mousedirfinal = 5;
	}
}
