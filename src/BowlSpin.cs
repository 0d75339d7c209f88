/*
 * Animates the camera ball and publishes bowling values to the WorldSettings component on
 * AdminStuff. Start places, scales and shows or hides the ball depending on practiceNets and
 * currBowlerType. Update writes count to mval while the ball is live, and R or Q resets the ball.
 * When cpuSide is "Batting", keypad keys start a spin: for 0.9 s the ball turns by count degrees
 * each frame while count grows, and then it turns back while count shrinks to zero. worldScript is
 * set only in Main, so Main must run before Start and Update read it.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Object = UnityEngine.Object;

[Serializable]
public class BowlSpin : MonoBehaviour
{
	public object adminObj;

	public object worldScript;

	/// <summary>
	/// Sign of the x-axis (up/down) spin; set to plus or minus 1 by a key press and never cleared.
	/// </summary>
	public float xval;

	/// <summary>
	/// Sign of the y-axis (left/right) spin, set to plus or minus 1 the same way.
	/// </summary>
	public float yval;

	/// <summary>
	/// Used as the z component of every spin rotation; this class never assigns it.
	/// </summary>
	public float zval;

	/// <summary>
	/// 0 while idle and 1 while a spin is running; every spin key is ignored unless it is 0.
	/// </summary>
	public int startedSpinning;

	public float currSpinTime;

	public float startSpinTime;

	/// <summary>
	/// Degrees turned per frame during a spin, and also the value published as mval.
	/// </summary>
	public float count;

	public bool gotMval;

	public BowlSpin()
	{
		// Until a spin runs, a live ball publishes an mval of 10.
		count = 10f;
	}

	/// <summary>
	/// Turning off only the renderer keeps the object active, so Update keeps running while the
	/// ball is hidden.
	/// </summary>
	public virtual void HideCamBall()
	{
		base.renderer.enabled = false;
	}

	/// <summary>
	/// In a match the ball sits at a small offset and is hidden; in the practice nets it moves much
	/// further out along z, is scaled down (0.65 for a pacer, 0.5 otherwise) and is shown.
	/// </summary>
	public virtual void Start()
	{
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "practiceNets"), false))
		{
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
				transform.localPosition = new Vector3(0.055f, -0.029999f, 0.4622981f);
			else
				transform.localPosition = new Vector3(0.0567f, -0.0359f, 0.5568541f);
			base.renderer.enabled = false;
		}
		else
		{
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
			{
				transform.localPosition = new Vector3(0.38f, -0.207572f, 8.8621f);
				transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			}
			else
			{
				transform.localPosition = new Vector3(0.33f, -0.165f, 10.9648f);
				transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
			base.renderer.enabled = true;
		}
	}

	public virtual void Update()
	{
		// This runs before the reset below, so in a frame where R or Q is pressed the reset's mval
		// of 100 wins; on later live frames count replaces it.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "ballLive"), true))
			RuntimeServices.SetProperty(worldScript, "mval", count);
		if (Input.GetKeyDown("r") || Input.GetKeyDown("q"))
		{
			var localRotation = transform.localRotation;
			// Quaternion is a struct, so the angles are changed on a copy and assigned back; 270
			// on x is the rest orientation that each spin starts from.
			localRotation.eulerAngles = new Vector3(270, 0, 0);
			transform.localRotation = localRotation;
			RuntimeServices.SetProperty(worldScript, "mval", 100f);
			RuntimeServices.SetProperty(worldScript, "driftval", 0f);
			// These are the same positions Start uses, but in match mode the reset leaves
			// localScale alone, and it never changes renderer.enabled.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "practiceNets"), false))
			{
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
					transform.localPosition = new Vector3(0.055f, -0.029999f, 0.4622981f);
				else
					transform.localPosition = new Vector3(0.0567f, -0.0359f, 0.5568541f);
			}
			else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
			{
				transform.localPosition = new Vector3(0.38f, -0.207572f, 8.8621f);
				transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
			}
			else
			{
				transform.localPosition = new Vector3(0.33f, -0.165f, 10.9648f);
				transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			}
		}
		// Spin input is read only when cpuSide is "Batting"; the spinner and pacer branches differ
		// only in their keys and grips.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Batting") && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Spinner"))
		{
			currSpinTime = Time.time;
			// The else-if chain lets at most one spin start per frame.
			if (Input.GetKeyDown(KeyCode.Keypad6) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				yval = 1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "right");
			}
			else if (Input.GetKeyDown(KeyCode.Keypad4) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				yval = -1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "left");
			}
			else if (Input.GetKeyDown(KeyCode.Keypad8) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				xval = 1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "up");
			}
			else if (Input.GetKeyDown(KeyCode.Keypad2) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				xval = -1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "down");
			}
			currSpinTime = Time.time;
			// Ramp-up phase: for example, at 60 fps about 54 frames fall inside 0.9 s, so count
			// grows from 10 to about 42.4 while the ball turns about y for left or right spins and
			// about x for up or down spins.
			if (startedSpinning == 1 && !(currSpinTime - startSpinTime >= 0.9f))
			{
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
					transform.Rotate(new Vector3(0f, yval * count * 1f, zval));
				else
					transform.Rotate(new Vector3(xval * count * 1f, 0f, zval));
				count += 0.6f;
				RuntimeServices.SetProperty(worldScript, "mval", count);
			}
			// Wind-down phase, the exact complement of the test above, so only one phase runs per
			// frame; the -1 turns the ball back, and from 42.4 it takes about 71 frames of minus
			// 0.6 to reach zero.
			if (startedSpinning == 1 && !(currSpinTime - startSpinTime < 0.9f))
			{
				count -= 0.6f;
				RuntimeServices.SetProperty(worldScript, "mval", count);
				if (!(count > 0f))
				{
					// When count reaches zero or below, it is set to 1 and one last 1-degree
					// reverse step is made. The spin then ends with count left at 1, so a live
					// ball reports an mval of 1 until the next spin.
					count = 1f;
					if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
						transform.Rotate(new Vector3(0f, yval * count * -1f, zval));
					else
						transform.Rotate(new Vector3(xval * count * -1f, 0f, zval));
					startedSpinning = 0;
				}
				else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
					transform.Rotate(new Vector3(0f, yval * count * -1f, zval));
				else
					transform.Rotate(new Vector3(xval * count * -1f, 0f, zval));
			}
		}
		else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "cpuSide"), "Batting") && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
		{
			currSpinTime = Time.time;
			if (Input.GetKeyDown(KeyCode.Keypad6) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				yval = 1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "right");
				// Pacers use the same spin animation, and the left and right keys also record a
				// cut grip.
				RuntimeServices.SetProperty(worldScript, "paceGrip", "offcut");
			}
			else if (Input.GetKeyDown(KeyCode.Keypad4) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				startedSpinning = 1;
				count = 10f;
				startSpinTime = Time.time;
				yval = -1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "left");
				RuntimeServices.SetProperty(worldScript, "paceGrip", "legcut");
			}
			else if (Input.GetKeyDown(KeyCode.Keypad7) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				// The rest orientation is written first and then replaced within the same frame,
				// so only the angles (300, 270, 90) remain.
				localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(300, 270, 90);
				transform.localRotation = localRotation;
				// Swing grips set a fixed tilt and do not start the spin animation, since
				// startedSpinning stays 0; this branch publishes mval with whatever count was left
				// from earlier.
				startedSpinning = 0;
				xval = 1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "left");
				RuntimeServices.SetProperty(worldScript, "paceGrip", "outswing");
				RuntimeServices.SetProperty(worldScript, "mval", count);
			}
			else if (Input.GetKeyDown(KeyCode.Keypad9) && startedSpinning == 0)
			{
				var localRotation = transform.localRotation;
				localRotation.eulerAngles = new Vector3(270, 0, 0);
				transform.localRotation = localRotation;
				localRotation = transform.localRotation;
				// The inswing tilt mirrors the outswing tilt by swapping the 90 and 270 angles.
				localRotation.eulerAngles = new Vector3(300, 90, 270);
				transform.localRotation = localRotation;
				startedSpinning = 0;
				xval = -1f;
				RuntimeServices.SetProperty(worldScript, "spinDir", "right");
				RuntimeServices.SetProperty(worldScript, "paceGrip", "inswing");
				RuntimeServices.SetProperty(worldScript, "mval", count);
			}
			currSpinTime = Time.time;
			if (startedSpinning == 1 && !(currSpinTime - startSpinTime >= 0.9f))
			{
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
					transform.Rotate(new Vector3(0f, yval * count * 1f, zval));
				else
					transform.Rotate(new Vector3(xval * count * 1f, 0f, zval));
				count += 0.6f;
				RuntimeServices.SetProperty(worldScript, "mval", count);
			}
			if (startedSpinning == 1 && !(currSpinTime - startSpinTime < 0.9f))
			{
				count -= 0.6f;
				RuntimeServices.SetProperty(worldScript, "mval", count);
				if (!(count > 0f))
				{
					count = 1f;
					if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
						transform.Rotate(new Vector3(0f, yval * count * -1f, zval));
					else
						transform.Rotate(new Vector3(xval * count * -1f, 0f, zval));
					startedSpinning = 0;
				}
				else if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
					transform.Rotate(new Vector3(0f, yval * count * -1f, zval));
				else
					transform.Rotate(new Vector3(xval * count * -1f, 0f, zval));
			}
		}
	}

	/// <summary>
	/// Supplies worldScript, which every other method in this class reads.
	/// </summary>
	public virtual void Main()
	{
		adminObj = GameObject.Find("AdminStuff");
		worldScript = UnityRuntimeServices.Invoke(adminObj, "GetComponent", new object[1] { typeof(WorldSettings) }, typeof(MonoBehaviour));
	}
}
