/*
 * Drives one bowler's delivery cycle in a cricket scene: it places the bowler and the fixed
 * camera, runs the runup and bowling animations, and rebuilds the stumps and bails between balls.
 * Main caches the scene's shared scripts, Start finds the camera toggle and performs a first
 * reset, and Update reads keys every frame and advances a runup that moves the body forward until
 * the chosen action clip reaches its release frame. Progress is published to the world settings
 * script as runupStage 0 to 4. Most cross-object calls are late-bound through the UnityScript
 * runtime helpers, so member names are resolved by string at run time.
 */
using UnityEngine;

[System.Serializable]
public class ChooseBowlType : MonoBehaviour
{
	/// <summary>
	/// Selects the bowling preset in Update: values 1, 3, 4 and 5 also set the four runup speed
	/// bands, while 2, 6 and 7 set only action, release and follow-through values.
	/// </summary>
	public int currBowlType = 1;
	public object currAction;
	public Vector3 bowlerStartVec;
	public object bowlerAnimSpeed;
	public object bowlerYAngle;
	public bool runupInitiated = false;
	public bool playedAction = false;
	/// <summary>
	/// Forward speed in units per second along the bowler's own facing; the runup bands and the
	/// follow-through overwrite it while a delivery is running.
	/// </summary>
	public float bowlerSpeed = 1.4f;
	/// <summary>
	/// World z at which the action clip starts; once the bowler's z is no longer below this mark,
	/// the runup phase ends.
	/// </summary>
	public float actionMark = -11.4f;
	public object followFrame;
	public object followSpeed;
	public object followAnimSpeed;
	public object startRunLoopFrame;
	public object runupSpeedA;
	public object runupAnimSpeedA;
	public object runupSpeedB;
	public object runupAnimSpeedB;
	public object runupSpeedC;
	public object runupAnimSpeedC;
	public object runupSpeedD;
	public object runupAnimSpeedD;
	public object animTime;
	/// <summary>
	/// Current frame of the clip being tracked, taken as the clip time in seconds times 30.
	/// </summary>
	public int animFrame;
	public object animSpeed;
	public bool startedRunLoop = false;
	public object actionSpeed;
	public object maxActionFrame;
	/// <summary>
	/// While true and no runup is running, Update re-applies the preset each frame, which pins the
	/// bowler at the start position until space is released.
	/// </summary>
	public bool doResetBowler = true;
	public bool fadeAnim = false;
	public object releaseFrame;
	/// <summary>
	/// Set once the action clip passes releaseFrame; ResetBowler clears it again.
	/// </summary>
	public bool releaseBall = false;
	public float ballStartX = -0.03708477f;
	public float ballStartY = 0.01587642f;
	public float ballStartZ = -0.0008627194f;
	/// <summary>
	/// Yaw in whole degrees applied once by Update; only preset 1 assigns it.
	/// </summary>
	public int bowlerAngle;
	/// <summary>
	/// Keeps the yaw from being added again each frame, because Rotate is relative to the current
	/// rotation.
	/// </summary>
	public bool rotatedBowler = false;
	public object trackingCam;
	public object adminObj;
	public object worldScript;
	public object ballStateScript;
	public object ppScript;
	public object cursorScript;
	public object stumpsObj1;
	public object stumpsObj2;
	public object stumpsObj3;
	public object stumpsObj4;
	public object stumpsObj5;
	public object stumpsObj6;
	public object bailObj1;
	public object bailObj2;
	public object StumpOffNorth;
	public object StumpMidNorth;
	public object StumpLegNorth;
	public object StumpMidSouth;
	public object BailOffNorth;
	public object BailLegNorth;
	public object reticuleObj;
	public object camera1;
	public object isbowler;
	public bool doneonce1 = false;
	public bool doneonce2 = false;
	public object camBallObj;
	public object bsScript;
	public object lineObj;
	public object lineObj2;
	/// <summary>
	/// Number of shot lines created so far; lines are named Line1 to LineN, and Update relies on
	/// that numbering to find them.
	/// </summary>
	public int lineCount = 0;
	/// <summary>
	/// Cleared during each runup and set again after ResetBowler records a line, so at most one
	/// line is made per delivery.
	/// </summary>
	public bool doneLine = true;
	/// <summary>
	/// Whether the shot lines are currently drawn; the l key flips it.
	/// </summary>
	public bool showLines = false;
	private GameObject togCam;
	private ToggleFreeCam toggleScript;
	/// <summary>
	/// 1 means the fixed default camera is in use and 2 means the free camera; it stays null until
	/// the first Update, so camera presets are skipped in an earlier reset unless the tracking
	/// branch sets it.
	/// </summary>
	private object currCam;
	/// <summary>
	/// Draws a small box near the top-left corner that names the current action clip.
	/// </summary>
	public virtual void OnGUI()
	{
		// A 180 by 50 pixel area at (25, 25); the flexible spaces on both sides centre the box
		// horizontally within it.
		GUILayout.BeginArea(new Rect(25f, 25f, 180f, 50f));
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		// Late-bound call that joins the label text with currAction and passes the result to
		// GUILayout.Box.
		global::UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(GUILayout), "Box", new object[] {global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "Current Anim: ", currAction)}, typeof(MonoBehaviour));
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}
	
	/// <summary>
	/// Looks up the camera toggle before the first reset, because ResetBowler reads and writes that
	/// toggle's camera.
	/// </summary>
	public virtual void Start()
	{
		// Requires an object named ToggleCamera that carries a ToggleFreeCam component, or the
		// GetComponent call below has nothing to work on.
		togCam = GameObject.Find("ToggleCamera");
		toggleScript = (ToggleFreeCam) togCam.GetComponent(typeof(ToggleFreeCam));
		// worldScript and the other cached scripts must already be assigned here, since the reset
		// calls members on them by name.
		ResetBowler();
	}
	
	/// <summary>
	/// Returns the scene to a ready-to-bowl state: it records a shot line from the last ball, swaps
	/// the tracking camera back to the default camera, applies a camera preset, rebuilds the stumps
	/// and bails, and clears the world flags that gate the next delivery.
	/// </summary>
	public virtual void ResetBowler()
	{
		// Turns collisions between layers 10 and 11 back on.
		Physics.IgnoreLayerCollision(10, 11, false);
		// Drag and angular drag are both set to 0.013 before each delivery.
		GameObject.Find("Ball").rigidbody.drag = 0.013f;
		GameObject.Find("Ball").rigidbody.angularDrag = 0.013f;
		var ballObj = GameObject.Find("Ball");
		// Adds a line only after a runup (doneLine false) in which the bat touched the ball
		// (batHit above 0).
		if (!doneLine && global::Boo.Lang.Runtime.RuntimeServices.ToBool(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "batHit"), 0)))
		{
			// The ball's current position becomes the line's end; the start was stored in the
			// world script's lineStart.
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "lineEnd", ballObj.transform.position);
			lineCount = lineCount + 1;
			// lineCount is raised before naming, so the first line is Line1, which matches
			// Update's loop starting at 1.
			lineObj = global::UnityEngine.Object.Instantiate(Resources.Load("LinePrefab"));
			// Late-bound string joining, so a count of 3 gives the name Line3.
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(lineObj, "name", global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Line", lineCount));
			lineObj2 = global::UnityScript.Lang.UnityRuntimeServices.Invoke(lineObj, "GetComponent", new object[] {typeof(LineRenderer)}, typeof(MonoBehaviour));
			var lineRenderer = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(lineObj2, "renderer");
			// New lines start hidden; the l key in Update shows them.
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(lineRenderer, "enabled", false);
			// The runtime helper writes the changed member back through its owner, so a change
			// made on a returned copy is not lost; the same pattern recurs below.
			global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lineObj2, "renderer", lineRenderer)});
			// Index 0 takes lineStart and index 1 takes lineEnd, giving a two-point segment.
			global::UnityScript.Lang.UnityRuntimeServices.Invoke(lineObj2, "SetPosition", new object[] {0, global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "lineStart")}, typeof(MonoBehaviour));
			global::UnityScript.Lang.UnityRuntimeServices.Invoke(lineObj2, "SetPosition", new object[] {1, global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "lineEnd")}, typeof(MonoBehaviour));
			lineRenderer = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(lineObj2, "renderer");
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(lineRenderer, "enabled", false);
			global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lineObj2, "renderer", lineRenderer)});
			// Blocks a second line for the same delivery if the reset runs again before the next
			// runup.
			doneLine = true;
		}
		// Ball state 0 is written on every reset.
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "ballState", 0);
		// Refreshes the cached CameraBall spin script only when that object exists, leaving the
		// previous reference otherwise.
		if (GameObject.Find("CameraBall") != null)
		{
			camBallObj = GameObject.Find("CameraBall");
			bsScript = global::UnityScript.Lang.UnityRuntimeServices.Invoke(camBallObj, "GetComponent", new object[] {typeof(BowlSpin)}, typeof(MonoBehaviour));
		}
		// Runs only when the tracking camera was in use for the last ball, swapping it back to a
		// fresh default camera.
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "doTrackingCam"), true))
		{
			// These tracking and hit flags are cleared so the next delivery starts without hit
			// data.
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "doTrackingCam", false);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "startTracking", false);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "otherHit", false);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "batHit", 0);
			// The tracking camera is found by name and destroyed, and a new default camera is made
			// from the DefaultCam_Prefab resource.
			trackingCam = GameObject.Find("TrackingCam");
			UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(trackingCam, typeof(UnityEngine.Object)));
			// The new camera is stored on the toggle script, so both this class and the toggle
			// address the same object.
			toggleScript.camera1 = global::UnityEngine.Object.Instantiate(Resources.Load("DefaultCam_Prefab"));
			// The name DefaultCam matters: Update only moves the camera during a runup when an
			// object with this name is found.
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(toggleScript.camera1, "name", "DefaultCam");
			var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "enabled", true);
			global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
			// Shadows are drawn out to 140 units while the default camera is active.
			QualitySettings.shadowDistance = 140f;
			isbowler = true;
			// Passes the current bowler, its name, true and the current type to attachBallToHand,
			// so the ball returns to the bowler's hand.
			global::UnityScript.Lang.UnityRuntimeServices.Invoke(ballStateScript, "attachBallToHand", new object[] {global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowler"), global::UnityScript.Lang.UnityRuntimeServices.GetProperty(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowler"), "name"), isbowler, global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBType")}, typeof(MonoBehaviour));
			// Marks the fixed camera as active so the preset below applies in this same call.
			currCam = 1;
			// Stopping the Runup clip right after playing it leaves it idle, so the next runup
			// starts from rest.
			animation.Play("Runup");
			animation.Stop("Runup");
		}
		// Camera presets depend on nets mode, the CPU side and whether the bowler is a Pacer;
		// every branch applies only while the fixed camera is active (currCam 1).
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "practiceNets"), true))
		{
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Bowling"))
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
				{
					// In nets with the CPU bowling, this Pacer preset uses the same numbers as the
					// non-nets Pacer preset further down.
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
					{
						// Each preset sets position, then a downward pitch in degrees, then a
						// narrow field of view in degrees.
						var camPos = new Vector3(0f, 8.452394f, -91.7964f);
						var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camAngles = new Vector3(6.152194f, 0f, 0f);
						camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
						// Rotation is a value type, so the changed euler angles are written back
						// to the rotation and then to the transform, inner member first.
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 4f);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
					}
				}
				else
				{
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
					{
						var camPos = new Vector3(0f, 9.230389f, -74.72543f);
						var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camAngles = new Vector3(6.502126f, 0f, 0f);
						camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 4f);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
					}
				}
			}
			else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Batting"))
			{
				// In nets with the CPU batting, the Pacer view differs from the others: it sits at
				// z -74.4 with an 8.16 degree pitch and a 6.9 degree field of view.
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
				{
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
					{
						var camPos = new Vector3(0f, 8.55f, -74.4f);
						var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camAngles = new Vector3(8.16f, 0f, 0f);
						camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 6.9f);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
						// Only this preset also sets the camera's local scale, to 5 on each axis.
						var camScale = new Vector3(5f, 5f, 5f);
						camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "localScale", camScale);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
					}
				}
				else
				{
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
					{
						// The non-Pacer view while the CPU bats sits slightly further back at z
						// -76.18847 with a 4.7 degree field of view.
						var camPos = new Vector3(0f, 9.230389f, -76.18847f);
						var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camAngles = new Vector3(6.502126f, 0f, 0f);
						camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
						var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
						var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 4.7f);
						global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
					}
				}
			}
		}
		else
		{
			// Outside nets only the bowler type decides the view; if cpuSide in nets is neither
			// Bowling nor Batting, no preset is applied at all.
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
				{
					var camPos = new Vector3(0f, 8.452394f, -91.7964f);
					var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
					var camAngles = new Vector3(6.152194f, 0f, 0f);
					camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
					var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
					var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 4f);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
				}
			}
			else
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1))
				{
					var camPos = new Vector3(0f, 9.230389f, -74.72543f);
					var camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camTransform, "position", camPos);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
					var camAngles = new Vector3(6.502126f, 0f, 0f);
					camTransform = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform");
					var camRotation = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(camTransform, "rotation");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camRotation, "eulerAngles", camAngles);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(camTransform, "rotation", camRotation), new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "transform", camTransform)});
					var camComponent = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "camera");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(camComponent, "fieldOfView", 4f);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(toggleScript.camera1, "camera", camComponent)});
				}
			}
		}
		// Resets the batsmen, animation speed, run-loop and release flags, and the cursor values
		// before the world flags below are cleared.
		global::UnityScript.Lang.UnityRuntimeServices.Invoke(ppScript, "PositionBatsmen", new object[0], typeof(MonoBehaviour));
		animSpeed = 1f;
		startedRunLoop = false;
		releaseBall = false;
		global::UnityScript.Lang.UnityRuntimeServices.Invoke(worldScript, "resetCursorValues", new object[0], typeof(MonoBehaviour));
		global::UnityScript.Lang.UnityRuntimeServices.Invoke(cursorScript, "DummyBowl", new object[0], typeof(MonoBehaviour));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "ballLive", false);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "forceReset", false);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "bounceNum", 0);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "runupStage", 0);
		// Each stump and bail is found by name, destroyed and re-created from its prefab, so any
		// that fell in the last delivery are upright again.
		stumpsObj1 = GameObject.Find("StumpOffNorth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj1, typeof(UnityEngine.Object)));
		stumpsObj1 = global::UnityEngine.Object.Instantiate(Resources.Load("StumpOffNorth_Prefab"));
		// Instantiated objects come with a Clone suffix in their name; renaming them back lets the
		// next reset find them by name.
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj1, "name", "StumpOffNorth");
		stumpsObj2 = GameObject.Find("StumpMidNorth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj2, typeof(UnityEngine.Object)));
		stumpsObj2 = global::UnityEngine.Object.Instantiate(Resources.Load("StumpMidNorth_Prefab"));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj2, "name", "StumpMidNorth");
		stumpsObj3 = GameObject.Find("StumpLegNorth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj3, typeof(UnityEngine.Object)));
		stumpsObj3 = global::UnityEngine.Object.Instantiate(Resources.Load("StumpLegNorth_Prefab"));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj3, "name", "StumpLegNorth");
		stumpsObj4 = GameObject.Find("BailOffNorth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj4, typeof(UnityEngine.Object)));
		stumpsObj4 = global::UnityEngine.Object.Instantiate(Resources.Load("BailOffNorth_Prefab"));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj4, "name", "BailOffNorth");
		stumpsObj5 = GameObject.Find("BailLegNorth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj5, typeof(UnityEngine.Object)));
		stumpsObj5 = global::UnityEngine.Object.Instantiate(Resources.Load("BailLegNorth_Prefab"));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj5, "name", "BailLegNorth");
		stumpsObj6 = GameObject.Find("StumpMidSouth");
		UnityEngine.Object.Destroy((UnityEngine.Object) global::Boo.Lang.Runtime.RuntimeServices.Coerce(stumpsObj6, typeof(UnityEngine.Object)));
		stumpsObj6 = global::UnityEngine.Object.Instantiate(Resources.Load("StumpMidSouth_Prefab"));
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(stumpsObj6, "name", "StumpMidSouth");
		// Hides the bowling reticule until the next aim.
		var reticuleRenderer = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(reticuleObj, "renderer");
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(reticuleRenderer, "enabled", false);
		global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(reticuleObj, "renderer", reticuleRenderer)});
		// Shows the bowling power bar, zeroes movement and drift, sets mval to 100 and marks the
		// end of play.
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "showPowerbar_Bowl", true);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "movementVel", 0f);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "mval", 100f);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "driftVel", 0f);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "driftval", 0f);
		global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "endofplay", true);
		// Re-arms the space key, which otherwise starts only one runup per reset.
		doneonce2 = false;
	}
	
	/// <summary>
	/// Per-frame input and runup driver. Keys: l toggles the shot lines, c switches the bowler's
	/// side, space release starts a runup, q cycles the preset, and r resets. While a runup is
	/// running, it moves the bowler and camera and steps runupStage forward.
	/// </summary>
	public virtual void Update()
	{
		// Casting to int truncates these angles, so a right-side bowler gets 359 degrees and a
		// left-side bowler gets 0.
		float inangle = 359.5f;
		float outangle = 0.5f;
		// Only acts once at least one line exists; each line is looked up by its Line1 to LineN
		// name.
		if (Input.GetKeyDown("l") && lineCount > 0)
		{
			// Both loops go over all lines, so the visibility of every line follows showLines
			// together.
			if (!showLines)
			{
				for (int i = 1; i <= lineCount; i++)
				{
					lineObj = GameObject.Find(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Line", i));
					lineObj2 = global::UnityScript.Lang.UnityRuntimeServices.Invoke(lineObj, "GetComponent", new object[] {typeof(LineRenderer)}, typeof(MonoBehaviour));
					var lineRenderer = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(lineObj2, "renderer");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(lineRenderer, "enabled", true);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lineObj2, "renderer", lineRenderer)});
				}
				showLines = true;
			}
			else
			{
				for (int i = 1; i <= lineCount; i++)
				{
					lineObj = GameObject.Find(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Line", i));
					lineObj2 = global::UnityScript.Lang.UnityRuntimeServices.Invoke(lineObj, "GetComponent", new object[] {typeof(LineRenderer)}, typeof(MonoBehaviour));
					var lineRenderer = global::UnityScript.Lang.UnityRuntimeServices.GetProperty(lineObj2, "renderer");
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(lineRenderer, "enabled", false);
					global::UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new global::UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {new global::UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(lineObj2, "renderer", lineRenderer)});
				}
				showLines = false;
			}
		}
		// Mirrors the toggle script every frame, so a free camera (2) blocks both the preset
		// placement and the runup camera motion.
		if (toggleScript.freeCamOn)
		{
			currCam = 2;
		}
		else
		{
			currCam = 1;
		}
		// Any bowlerSide other than left becomes left, and the reset then re-applies the camera
		// for the new side.
		if (Input.GetKeyDown("c"))
		{
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "left"))
			{
				global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "bowlerSide", "right");
			}
			else
			{
				global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "bowlerSide", "left");
			}
			// doResetBowler is set after the reset so the preset block below repositions the
			// bowler on the next frame.
			ResetBowler();
			doResetBowler = true;
		}
		// Applies the current preset while idle. It repeats every frame until space starts a
		// runup, so manual moves of the bowler are overwritten.
		if (!runupInitiated && doResetBowler)
		{
			// The distance run before the action is the start z up to actionMark: for preset 1,
			// that is -32.5 up to -12.5, or 20 units.
			if (currBowlType == 1)
			{
				currAction = "Lee";
				actionSpeed = 1.4f;
				bowlerSpeed = 1f;
				actionMark = -12.5f;
				fadeAnim = false;
				followFrame = 26;
				followSpeed = 3f;
				followAnimSpeed = 1.6f;
				startRunLoopFrame = 102;
				runupSpeedA = 2f;
				runupAnimSpeedA = 0.9f;
				runupSpeedB = 3.5f;
				runupAnimSpeedB = 1.1f;
				runupSpeedC = 5f;
				runupAnimSpeedC = 1.2f;
				runupSpeedD = 5.5f;
				runupAnimSpeedD = 1.35f;
				ballStartX = -0.03708477f;
				ballStartY = 0.01587642f;
				ballStartZ = -0.0008627194f;
				releaseFrame = 33;
				// Right side uses x 0.750055; left side uses x -0.650055, except preset 4, which
				// uses -0.850055.
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -32.501663f);
					// Only this preset assigns bowlerAngle; the others keep its previous value, 0
					// by default.
					bowlerAngle = (int)inangle;
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -32.501663f);
					bowlerAngle = (int)outangle;
				}
			}
			else if (currBowlType == 5)
			{
				currAction = "Anderson";
				actionSpeed = 1.45f;
				bowlerSpeed = 1f;
				actionMark = -13.5f;
				fadeAnim = true;
				followFrame = 36;
				followSpeed = 2.5f;
				followAnimSpeed = 1.4f;
				startRunLoopFrame = 102;
				runupSpeedA = 2f;
				runupAnimSpeedA = 1.1f;
				runupSpeedB = 3.5f;
				runupAnimSpeedB = 1.25f;
				runupSpeedC = 4.5f;
				runupAnimSpeedC = 1.35f;
				runupSpeedD = 5.5f;
				runupAnimSpeedD = 1.45f;
				ballStartX = -0.03708477f;
				ballStartY = 0.01587642f;
				ballStartZ = -0.0008627194f;
				releaseFrame = 49;
				// Preset 5 starts at z -29.5663, so with a mark of -13.5 it runs about 16 units
				// before the action.
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -29.5663f);
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -29.5663f);
				}
			}
			else if (currBowlType == 3)
			{
				currAction = "Medium";
				actionSpeed = 1.6f;
				bowlerSpeed = 1f;
				actionMark = -12.5f;
				fadeAnim = true;
				followFrame = 40;
				followSpeed = 2f;
				followAnimSpeed = 1.6f;
				startRunLoopFrame = 102;
				runupSpeedA = 2f;
				runupAnimSpeedA = 1.1f;
				runupSpeedB = 2.5f;
				runupAnimSpeedB = 1.2f;
				runupSpeedC = 3.5f;
				runupAnimSpeedC = 1.2f;
				runupSpeedD = 4.5f;
				runupAnimSpeedD = 1.25f;
				ballStartX = -0.03708477f;
				ballStartY = 0.01587642f;
				ballStartZ = -0.0008627194f;
				releaseFrame = 49;
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -26.51663f);
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -26.51663f);
				}
			}
			else if (currBowlType == 4)
			{
				currAction = "Malinga";
				actionSpeed = 1.6f;
				bowlerSpeed = 1f;
				actionMark = -12.5f;
				fadeAnim = true;
				followFrame = 33;
				followSpeed = 1.45f;
				followAnimSpeed = 1.7f;
				startRunLoopFrame = 102;
				runupSpeedA = 2f;
				runupAnimSpeedA = 1.1f;
				runupSpeedB = 3.5f;
				runupAnimSpeedB = 1.175f;
				runupSpeedC = 4.2f;
				runupAnimSpeedC = 1.25f;
				runupSpeedD = 4.7f;
				runupAnimSpeedD = 1.3f;
				ballStartX = -0.03708477f;
				ballStartY = 0.01587642f;
				ballStartZ = -0.0008627194f;
				releaseFrame = 62;
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -27.01663f);
				}
				else
				{
					transform.position = new Vector3(-0.850055f, 0f, -27.01663f);
				}
			}
			else if (currBowlType == 2)
			{
				// Presets 2, 6 and 7 start beyond their -15 action mark. The action clip therefore
				// begins on the first runup frame, without any runup bands.
				currAction = "Warne";
				actionSpeed = 1.25f;
				bowlerSpeed = 1.5f;
				actionMark = -15f;
				// The release frame comes after the follow frame here, so the follow-through
				// speeds take over before the ball is let go.
				releaseFrame = 138;
				followFrame = 85;
				followSpeed = 1.85f;
				followAnimSpeed = 1.35f;
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -14.05061f);
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -14.05061f);
				}
			}
			else if (currBowlType == 6)
			{
				currAction = "Sehwag";
				actionSpeed = 1.25f;
				bowlerSpeed = 2.4f;
				actionMark = -15f;
				releaseFrame = 89;
				followFrame = 80;
				followSpeed = 1.8f;
				followAnimSpeed = 1.25f;
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -14.01663f);
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -14.01663f);
				}
			}
			else if (currBowlType == 7)
			{
				currAction = "Gayle";
				actionSpeed = 1.6f;
				bowlerSpeed = 1.5f;
				actionMark = -15f;
				releaseFrame = 155;
				followFrame = 120;
				followSpeed = 1.2f;
				followAnimSpeed = 1.6f;
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "bowlerSide"), "right"))
				{
					transform.position = new Vector3(0.750055f, 0f, -12.75663f);
				}
				else
				{
					transform.position = new Vector3(-0.650055f, 0f, -12.75663f);
				}
			}
			// The yaw is added only once per object lifetime, since nothing shown clears
			// rotatedBowler.
			if (!rotatedBowler)
			{
				// Rotate is relative to the current orientation, which is why the flag above is
				// needed.
				this.transform.Rotate(new Vector3(0, bowlerAngle, 0));
				rotatedBowler = true;
			}
		}
		// Starts a runup when space is released, provided the CPU side is not None and no runup
		// has started since the last reset.
		if (Input.GetKeyUp("space") && !global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "None") && !doneonce2)
		{
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "endofplay", false);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "runupStage", 1);
			playedAction = false;
			runupInitiated = true;
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "batHit", 0);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "batCollision", false);
			global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "hitHandle", false);
			// The action clip's length in seconds times 30 gives its frame count: a 2 second clip
			// gives 60.
			maxActionFrame = animation[(string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string))].length * 30;
			// Only Pacers play the Runup clip; other bowlers go straight to moving until the
			// action mark.
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
			{
				animation.Play("Runup");
			}
			doneonce2 = true;
		}
		else if (Input.GetKeyDown("q"))
		{
			// Checked only when the space branch did not fire. From 1 it goes to 2, and from 2 it
			// reaches 3 and wraps to 1; a value of 5 or more just keeps counting.
			currBowlType = currBowlType + 1;
			// Because 3 wraps to 1, the q key alone alternates between presets 1 and 2.
			if (currBowlType == 3)
			{
				currBowlType = 1;
			}
			if (currBowlType == 1)
			{
				global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBowlerType", "Pacer");
				bowlerSpeed = 1.4f;
				actionMark = -11.4f;
			}
			else
			{
				global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "currBowlerType", "Spinner");
				bowlerSpeed = 1.1f;
				actionMark = -13.5f;
			}
			// When no runup is running, the preset block overwrites these speed and mark values on
			// the next frame.
			ResetBowler();
			doResetBowler = true;
		}
		// Everything in this block runs once per frame for the whole delivery, until no animation
		// is playing.
		if (runupInitiated)
		{
			// Arms ResetBowler to record one shot line for this delivery.
			doneLine = false;
			// Stage 1 becomes 2 once the bowler's z reaches -20.
			if (!(transform.position.z < -20f) && global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "runupStage"), 1))
			{
				global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "runupStage", 2);
			}
			doResetBowler = false;
			// WrapMode.Once lets the action clip end by itself, which later clears runupInitiated.
			animation[(string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string))].wrapMode = WrapMode.Once;
			// Moves along the bowler's own forward axis: at speed 2 and a 0.02 second frame, that
			// is 0.04 units.
			transform.Translate(Vector3.forward * bowlerSpeed * Time.deltaTime);
			// The fixed camera follows the bowler only in nets, only while the object named
			// DefaultCam exists, and only before the action starts (stage below 3).
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(currCam, 1) && GameObject.Find("DefaultCam") != null && global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "practiceNets"), true) && global::Boo.Lang.Runtime.RuntimeServices.ToBool(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "runupStage"), 3)))
			{
				if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Bowling"))
				{
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
					{
						global::UnityScript.Lang.UnityRuntimeServices.Invoke(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform"), "Translate", new object[] {(new Vector3(0f, 0.0052f, 0.35f)) * bowlerSpeed * Time.deltaTime}, typeof(MonoBehaviour));
					}
					else
					{
						global::UnityScript.Lang.UnityRuntimeServices.Invoke(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform"), "Translate", new object[] {(new Vector3(0f, 0.15f, 1f)) * bowlerSpeed * Time.deltaTime}, typeof(MonoBehaviour));
					}
				}
				else if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Batting"))
				{
					if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
					{
						// Only this case moves the camera in world space; the others move along
						// the camera's own axes.
						global::UnityScript.Lang.UnityRuntimeServices.Invoke(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform"), "Translate", new object[] {(new Vector3(0f, 0f, 0.82f)) * bowlerSpeed * Time.deltaTime, global::UnityEngine.Space.World}, typeof(MonoBehaviour));
					}
					else
					{
						global::UnityScript.Lang.UnityRuntimeServices.Invoke(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(toggleScript.camera1, "transform"), "Translate", new object[] {(new Vector3(0f, 0f, 0.25f)) * bowlerSpeed * Time.deltaTime}, typeof(MonoBehaviour));
					}
				}
			}
			// Once the bowler's z reaches actionMark, the action clip takes over from the runup
			// bands.
			if (!(transform.position.z < actionMark))
			{
				// The first frame past the mark starts the clip at actionSpeed and sets stage 3;
				// later frames only read its progress.
				if (!playedAction)
				{
					global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "runupStage", 3);
					animation[(string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string))].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(actionSpeed);
					// Presets with fadeAnim blend into the action over 0.2 seconds; the others
					// switch to it at once.
					if (fadeAnim)
					{
						animation.CrossFade((string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string)), 0.2f);
					}
					else
					{
						global::UnityScript.Lang.UnityRuntimeServices.Invoke(animation, "Play", new object[] {currAction}, typeof(MonoBehaviour));
					}
					playedAction = true;
				}
				else
				{
					// The clip time in seconds becomes a frame count at 30 frames per second, so
					// 1.1 seconds gives about frame 33, the release frame for preset 1.
					animTime = animation[(string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string))].time;
					animFrame = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", animTime, 30f));
					// Release sets stage 4, and both stay set for the rest of the delivery.
					if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", animFrame, releaseFrame)))
					{
						releaseBall = true;
						global::Boo.Lang.Runtime.RuntimeServices.SetProperty(worldScript, "runupStage", 4);
					}
					// Past followFrame, the clip runs at 99 percent of followAnimSpeed and the
					// body at 95 percent of followSpeed. For preset 1, that gives 1.584 and 2.85.
					if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", animFrame, followFrame)))
					{
						animation[(string) global::Boo.Lang.Runtime.RuntimeServices.Coerce(currAction, typeof(string))].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", followAnimSpeed, 0.99f));
						bowlerSpeed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", followSpeed, 0.95f));
					}
				}
			}
			else if (animation.isPlaying && global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
			{
				// The Runup clip's frame is read only until the running loop starts; after that,
				// animFrame keeps its last value.
				if (!startedRunLoop)
				{
					animTime = animation["Runup"].time;
					animFrame = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", animTime, 30f));
				}
				// Runup bands by frame: 1 to 44 use A, 45 to 81 use B and 82 to 101 use C. Frame 0
				// matches none, so the previous speeds hold for that frame.
				if (animFrame >= 1 && animFrame < 45)
				{
					bowlerSpeed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(runupSpeedA);
					animSpeed = runupAnimSpeedA;
					animation["Runup"].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(animSpeed);
				}
				else if (animFrame >= 45 && animFrame < 82)
				{
					bowlerSpeed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(runupSpeedB);
					animSpeed = runupAnimSpeedB;
					animation["Runup"].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(animSpeed);
				}
				else if (animFrame >= 82 && animFrame < 102)
				{
					bowlerSpeed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(runupSpeedC);
					animSpeed = runupAnimSpeedC;
					animation["Runup"].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(animSpeed);
				}
				else if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(global::Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThanOrEqual", animFrame, startRunLoopFrame)) && !startedRunLoop)
				{
					// At startRunLoopFrame (102 for every preset that sets it), the body switches
					// once to the looping RunningLoop clip at speed D. With animFrame frozen at
					// that value, later frames keep D.
					bowlerSpeed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(runupSpeedD);
					animSpeed = runupAnimSpeedD;
					animation["RunningLoop"].speed = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(animSpeed);
					animation["RunningLoop"].wrapMode = WrapMode.Loop;
					animation.Play("RunningLoop");
					startedRunLoop = true;
				}
			}
			// When the clip, set to play once, ends and nothing else is playing, the runup is over
			// and the idle preset block can run again after a reset.
			if (!animation.isPlaying)
			{
				runupInitiated = false;
			}
		}
		// The world script can request a reset by setting forceReset; ResetBowler clears that flag
		// again.
		if (Input.GetKeyDown("r") || global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::UnityScript.Lang.UnityRuntimeServices.GetProperty(worldScript, "forceReset"), true))
		{
			ResetBowler();
			doResetBowler = true;
		}
	}
	
	/// <summary>
	/// Caches the world settings, ball state, player positioning and bowling cursor scripts from
	/// the AdminStuff object. Start and ResetBowler call members on these by name, so they must be
	/// set before those run.
	/// </summary>
	public virtual void Main()
	{
		adminObj = GameObject.Find("AdminStuff");
		// All four scripts come from the same AdminStuff object, which must exist when this runs.
		worldScript = UnityScript.Lang.UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] {typeof(WorldSettings)}, typeof(MonoBehaviour));
		ballStateScript = UnityScript.Lang.UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] {typeof(BallState)}, typeof(MonoBehaviour));
		ppScript = UnityScript.Lang.UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] {typeof(PositionPlayers)}, typeof(MonoBehaviour));
		cursorScript = UnityScript.Lang.UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[] {typeof(BowlingCursor)}, typeof(MonoBehaviour));
		// The reticule and the CameraBall spin script are also looked up; ResetBowler hides the
		// reticule on every reset.
		reticuleObj = GameObject.Find("BowlingReticule_Prefab");
		camBallObj = GameObject.Find("CameraBall");
		bsScript = UnityScript.Lang.UnityRuntimeServices.Invoke(camBallObj, "GetComponent", new object[] {typeof(BowlSpin)}, typeof(MonoBehaviour));
	}
	
}
