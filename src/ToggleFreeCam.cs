/*
 * Swaps between a default camera and a free camera on the 0 and 1 keys, destroying the live camera
 * object and instantiating the other from a Resources prefab. freeCamOn records which camera is
 * live and gates each key. The switch to the free camera also needs WorldSettings.ballState to
 * equal 0, read through worldScript, so Main must have filled worldScript before 0 is pressed.
 */
using UnityEngine;

[System.Serializable]
public class ToggleFreeCam : MonoBehaviour
{
	public 	object 	camera1;
	public 	object 	camera2;
	public 	bool 	freeCamOn;
	public 	object 	trackingCam;
	public 	object 	adminObj;
	public 	object 	worldScript;
	
	public new virtual void Awake ()
	{
	}
	
	public new virtual void Start ()
	{
		camera1 = GameObject.Find( "DefaultCam" );
		((GameObject)camera1).camera.enabled = true;
	}
	
	public new virtual void Update ()
	{
		if ( Input.GetKeyDown("0") && !freeCamOn && Boo.Lang.Runtime.RuntimeServices.EqualityOperator( ((WorldSettings)worldScript).ballState, 0 ) ) {
			((GameObject)camera1).camera.enabled = false;
			Destroy( (Object)camera1 );
			camera2 = Instantiate( Resources.Load( "FPC Prefab" ) );
			((Object)camera2).name = "FreeCam";
			((GameObject)camera2).camera.enabled = true;
			freeCamOn = true;
			// Shadow distance is 280 with the free camera and goes back to 140 on the switch back.
			QualitySettings.shadowDistance = 280f;
		}
		if ( Input.GetKeyDown("1") && freeCamOn ) {
			((GameObject)camera2).camera.enabled = false;
			Destroy( (Object)camera2 );
			camera1 = Instantiate( Resources.Load( "DefaultCam_Prefab" ) );
			((Object)camera1).name = "DefaultCam";
			((GameObject)camera1).camera.enabled = true;
			freeCamOn = false;
			QualitySettings.shadowDistance = 140f;
		}
	}
	
	public virtual void Main ()
	{
		trackingCam = GameObject.Find( "TrackingCam" );
		adminObj = GameObject.Find( "AdminStuff" );
		worldScript = ((GameObject)adminObj).GetComponent( typeof(WorldSettings) );
	}
	
}
