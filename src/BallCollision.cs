/*
 * Handles the ball's collisions in a cricket scene, reading and writing shared match state on a
 * WorldSettings component (worldScript) and playing sounds through the SoundManager object's
 * audio. Main must run first: it finds the scene objects by name and caches their components, and
 * every later call reaches them by member name at runtime, so a misspelled member name only fails
 * when that line runs. OnCollisionEnter does nothing unless worldScript.ballLive is true. It then
 * branches on the collided object's name: ground, three bat colliders, two kneepads, and the three
 * north stumps. Each branch records what was hit, changes the ball's drag, and plays a sound, with
 * bat contacts handled by playBatHit. FixedUpdate keeps layers 10 and 11 from colliding until
 * worldScript.doneStroke is true.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class BallCollision : MonoBehaviour
{
	/// <summary>
	/// The "AdminStuff" GameObject found in Main, used only to fetch worldScript.
	/// </summary>
	public object adminObj;

	/// <summary>
	/// WorldSettings component of adminObj. Holds the flags this class reads (ballLive, doneStroke,
	/// batCollision, bounceNum, batPowerbarScore) and the hit results it writes (batHit, lineStart,
	/// trackingTimerStart, padHit, otherHit).
	/// </summary>
	public object worldScript;

	/// <summary>
	/// The "SoundManager" GameObject. Every sound here is played by setting the clip and volume on
	/// its audio member and then playing it, so each sound overwrites the previous settings.
	/// </summary>
	public object sm;

	/// <summary>
	/// SoundSetup component on sm that supplies the clips: batSound5, batHitArr1, batHitArr2,
	/// ballBounce, hitPad and hitWicket1.
	/// </summary>
	public object soundScript;

	/// <summary>
	/// The "Batsman_Strike" GameObject, kept only so Main can get strokeScript from it.
	/// </summary>
	public object bs;

	/// <summary>
	/// BatsmanPlayTheStroke component whose strokeType is compared with "Defensive" in playBatHit.
	/// </summary>
	public object strokeScript;

	public object contact;

	/// <summary>
	/// Clip most recently chosen by playBatHit, read back from sm.audio after the clip is picked.
	/// </summary>
	public object batclip;

	/// <summary>
	/// Reassigned with GameObject.Find("Ball") inside each collision branch that touches the ball's
	/// rigidbody or position, not cached in Main.
	/// </summary>
	public object ballObj;

	/// <summary>
	/// Bail found by name in Main.
	/// </summary>
	public object bail1;

	public object bail2;

	/// <summary>
	/// Stumps found by name in Main; OnCollisionEnter matches stumps by the collided transform's
	/// name instead.
	/// </summary>
	public object stump1;

	public object stump2;

	public object stump3;

	public bool doneIgnore;

	public BallCollision()
	{
	}

	/// <summary>
	/// Chooses a bat sound and volume from the stroke and the power bar, then plays it. contactPos
	/// is the first contact point passed in from OnCollisionEnter. A defensive stroke always wins.
	/// Otherwise a score below 1.1 picks the softer array. For example, a drive with
	/// batPowerbarScore 0.8 takes batHitArr1 at volume 1 to 1.8, while a score of 1.5 takes
	/// batHitArr2 at volume 1.8 to 3.5.
	/// </summary>
	public virtual void playBatHit( object contactPos)
	{
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(strokeScript, "strokeType"), "Defensive"))
		{
			// After the clip is set on sm's audio object, PropagateValueTypeChanges stores that
			// object back into sm.audio so the assignment reaches sm. Every clip and volume change
			// in this class follows the same read, set and write-back pattern.
			object clip = UnityRuntimeServices.GetProperty(soundScript, "batSound5");
			object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForClip, "clip", clip);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
			float volume = UnityEngine.Random.Range(0.1f, 0.6f);
			object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForVolume, "volume", volume);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "batPowerbarScore"), 1.1f)))
		{
			// The integer overload of Random.Range excludes its upper bound, so the index here is
			// 0, 1 or 2.
			object clip = RuntimeServices.GetSlice(soundScript, "batHitArr1", new object[] { UnityEngine.Random.Range(0, 3) });
			object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForClip, "clip", clip);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
			float volume = UnityEngine.Random.Range(1f, 1.8f);
			object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForVolume, "volume", volume);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
		}
		else
		{
			// Range(0, 1) on integers can only return 0, so this branch always plays
			// batHitArr2[0].
			object clip = RuntimeServices.GetSlice(soundScript, "batHitArr2", new object[] { UnityEngine.Random.Range(0, 1) });
			object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForClip, "clip", clip);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
			float volume = UnityEngine.Random.Range(1.8f, 3.5f);
			object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
			RuntimeServices.SetProperty(audioForVolume, "volume", volume);
			UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
		}
		// PlayClipAtPoint is reached by late binding through the audio object. It plays the chosen
		// clip at the bat contact position.
		UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "PlayClipAtPoint", new object[] { UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(sm, "audio"), "clip"), contactPos }, typeof(UnityEngine.MonoBehaviour));
		this.batclip = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(sm, "audio"), "clip");
		// Plays the same clip a second time through sm's own audio source, so each bat hit sounds
		// from both the contact point and the SoundManager.
		UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "PlayOneShot", new object[] { this.batclip }, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Runs every physics step and re-applies the layer rule from doneStroke. This overrides, on
	/// the next step, the IgnoreLayerCollision calls made in OnCollisionEnter.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// Until the batsman's stroke is done, objects on layers 10 and 11 pass through each other.
		// Once doneStroke is true, they collide again.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "doneStroke"), false))
		{
			UnityEngine.Physics.IgnoreLayerCollision(10, 11, true);
		}
		else
		{
			UnityEngine.Physics.IgnoreLayerCollision(10, 11, false);
		}
	}

	/// <summary>
	/// Classifies one collision by the name of the collided transform and updates worldScript to
	/// match. The branches are separate if statements, but the names they test differ, so at most
	/// one of them matches a given collision.
	/// </summary>
	public virtual void OnCollisionEnter( UnityEngine.Collision collisionInfo)
	{
		// Only the first contact point is used, both for sound position and, in the stump branch,
		// for where force is applied.
		UnityEngine.ContactPoint contactPoint = collisionInfo.contacts[0];
		UnityEngine.Vector3 contactPos = contactPoint.point;
		// While the ball is not live, every collision is ignored here, including ground bounces
		// and stump hits.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "ballLive"), true))
		{
			// Only the first ground contact is counted. bounceNum goes from 0 to 1 and the bounce
			// sound plays, while later ground contacts fail the equality test and do nothing.
			if (collisionInfo.transform.name == "GroundColl" && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "bounceNum"), 0))
			{
				object newBounceNum = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(worldScript, "bounceNum"), 1);
				RuntimeServices.SetProperty(worldScript, "bounceNum", newBounceNum);
				object bounceClip = UnityRuntimeServices.GetProperty(soundScript, "ballBounce");
				object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForClip, "clip", bounceClip);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
				float bounceVolume = UnityEngine.Random.Range(0.5f, 1f);
				object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForVolume, "volume", bounceVolume);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
			// The batCollision false guard means only a bat contact that has not yet been recorded
			// as a played stroke is handled. Once a stroke contact sets batCollision true, later
			// bat and pad contacts in this delivery are skipped until something outside this class
			// resets it.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batCollision"), false) && collisionInfo.transform.name == "BatColl1")
			{
				// With the stroke completed, the contact counts as a played shot. batHit becomes
				// 2, 3 or 4 for BatColl1, BatColl2 or BatColl3, and batCollision is latched true.
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "doneStroke"), true))
				{
					RuntimeServices.SetProperty(worldScript, "batHit", 2);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					// Records where the ball was at the hit and when, presumably as the start of
					// its tracked path. Both are taken from the Ball object, not from the contact
					// point.
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", true);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				else
				{
					// Contact before the stroke finished counts as batHit 5 and damps the ball
					// with drag and angularDrag of 1. batCollision stays false, so a later bat or
					// pad contact can still be recorded.
					RuntimeServices.SetProperty(worldScript, "batHit", 5);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBody, "drag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
					object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", false);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				// With no third argument this sets ignore to true, turning off layer 10/11 contact
				// right after the hit. FixedUpdate on the next step restores it if doneStroke is
				// true.
				UnityEngine.Physics.IgnoreLayerCollision(10, 11);
			}
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batCollision"), false) && collisionInfo.transform.name == "BatColl2")
			{
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "doneStroke"), true))
				{
					// Same as the BatColl1 branch except that a completed stroke records batHit 3.
					RuntimeServices.SetProperty(worldScript, "batHit", 3);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", true);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				else
				{
					// Pre-stroke contact on this collider gives the same batHit 5 and drag of 1 as
					// on BatColl1.
					RuntimeServices.SetProperty(worldScript, "batHit", 5);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBody, "drag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
					object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", false);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				UnityEngine.Physics.IgnoreLayerCollision(10, 11);
			}
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batCollision"), false) && collisionInfo.transform.name == "BatColl3")
			{
				if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "doneStroke"), true))
				{
					// Same handling again, with batHit 4 for a completed stroke on BatColl3.
					RuntimeServices.SetProperty(worldScript, "batHit", 4);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", true);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				else
				{
					RuntimeServices.SetProperty(worldScript, "batHit", 5);
					this.ballObj = UnityEngine.GameObject.Find("Ball");
					object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBody, "drag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
					object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
					RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 1);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
					object ballPosition = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.ballObj, "transform"), "position");
					RuntimeServices.SetProperty(worldScript, "lineStart", ballPosition);
					RuntimeServices.SetProperty(worldScript, "batCollision", false);
					float hitTime = UnityEngine.Time.time;
					RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
					this.playBatHit(contactPos);
				}
				UnityEngine.Physics.IgnoreLayerCollision(10, 11);
			}
			// A left kneepad contact lowers the ball's drag and angular drag to 0.5, marks padHit
			// "left" and otherHit true, and sets batHit 5. That is the same batHit value as a
			// pre-stroke bat contact, so padHit and otherHit are what tell them apart.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batCollision"), false) && collisionInfo.transform.name == "KneepadLeft")
			{
				this.ballObj = UnityEngine.GameObject.Find("Ball");
				object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBody, "drag", 0.5f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
				object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 0.5f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
				// batCollision is written false, not true. Pad contacts therefore leave later bat
				// and pad contacts open to handling.
				RuntimeServices.SetProperty(worldScript, "batCollision", false);
				RuntimeServices.SetProperty(worldScript, "padHit", "left");
				RuntimeServices.SetProperty(worldScript, "otherHit", true);
				RuntimeServices.SetProperty(worldScript, "batHit", 5);
				float hitTime = UnityEngine.Time.time;
				RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
				object padClip = UnityRuntimeServices.GetProperty(soundScript, "hitPad");
				object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForClip, "clip", padClip);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
				float padVolume = UnityEngine.Random.Range(1f, 1.5f);
				object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForVolume, "volume", padVolume);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
			// Mirror of the left pad branch, except padHit is "right" and batHit is 6 instead of
			// 5.
			if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batCollision"), false) && collisionInfo.transform.name == "KneepadRight")
			{
				this.ballObj = UnityEngine.GameObject.Find("Ball");
				object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBody, "drag", 0.5f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
				object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 0.5f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
				RuntimeServices.SetProperty(worldScript, "batCollision", false);
				RuntimeServices.SetProperty(worldScript, "padHit", "right");
				RuntimeServices.SetProperty(worldScript, "otherHit", true);
				RuntimeServices.SetProperty(worldScript, "batHit", 6);
				float hitTime = UnityEngine.Time.time;
				RuntimeServices.SetProperty(worldScript, "trackingTimerStart", hitTime);
				object padClip = UnityRuntimeServices.GetProperty(soundScript, "hitPad");
				object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForClip, "clip", padClip);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
				// Pad sounds use hitPad at a random volume between 1 and 1.5 and are played with
				// Play rather than PlayClipAtPoint, so they do not sound from the contact point.
				float padVolume = UnityEngine.Random.Range(1f, 1.5f);
				object audioForVolume = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForVolume, "volume", padVolume);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForVolume) });
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
			// Stump hits are not gated on batCollision, so they are handled even after the ball
			// has been hit. The ball's drag and angular drag drop to 0.024 in every case.
			if (collisionInfo.transform.name == "StumpOffNorth" || collisionInfo.transform.name == "StumpMidNorth" || collisionInfo.transform.name == "StumpLegNorth")
			{
				this.ballObj = UnityEngine.GameObject.Find("Ball");
				object ballBody = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBody, "drag", 0.024f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBody) });
				object ballBodyForAngular = UnityRuntimeServices.GetProperty(this.ballObj, "rigidbody");
				RuntimeServices.SetProperty(ballBodyForAngular, "angularDrag", 0.024f);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(this.ballObj, "rigidbody", ballBodyForAngular) });
				// Only a fast enough impact knocks the stump over. relativeVelocity is the speed
				// of the two bodies relative to each other, so 30 passes this test and 20 only
				// plays the wicket sound.
				if (collisionInfo.relativeVelocity.magnitude > 27.38f)
				{
					// Reads contacts[0] again, so this is the same point as contactPos.
					UnityEngine.ContactPoint stumpContact = collisionInfo.contacts[0];
					UnityEngine.Vector3 stumpContactPos = stumpContact.point;
					object stumpBody = UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody");
					// Sets the center of mass to 0.13 up the stump's local y axis and the inertia
					// tensor to (1, 4, 4) before any force is applied, so the push and spin act on
					// these values.
					RuntimeServices.SetProperty(stumpBody, "centerOfMass", new UnityEngine.Vector3(0f, 0.13f, 0f));
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(collisionInfo.gameObject, "rigidbody", stumpBody) });
					object stumpBodyForTensor = UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody");
					RuntimeServices.SetProperty(stumpBodyForTensor, "inertiaTensor", new UnityEngine.Vector3(1f, 4f, 4f));
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(collisionInfo.gameObject, "rigidbody", stumpBodyForTensor) });
					// A fixed push of 1000 along world z, applied 0.12 above the contact point.
					// The direction does not depend on which way the ball was travelling.
					object[] forceArgs = new object[] { new UnityEngine.Vector3(0f, 0f, 1000f), new UnityEngine.Vector3(stumpContactPos.x, stumpContactPos.y + 0.12f, stumpContactPos.z), UnityEngine.ForceMode.Force };
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody"), "AddForceAtPosition", forceArgs, typeof(UnityEngine.MonoBehaviour));
					// A large impulse torque about the x axis topples the stump. Drag 2.7 and
					// angular drag 0.1 are then set so the stump slows while it moves but keeps
					// turning.
					object[] torqueArgs = new object[] { new UnityEngine.Vector3(500000f, 0f, 0f), UnityEngine.ForceMode.Impulse };
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody"), "AddTorque", torqueArgs, typeof(UnityEngine.MonoBehaviour));
					object stumpBodyForDrag = UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody");
					RuntimeServices.SetProperty(stumpBodyForDrag, "drag", 2.7f);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(collisionInfo.gameObject, "rigidbody", stumpBodyForDrag) });
					object stumpBodyForAngularDrag = UnityRuntimeServices.GetProperty(collisionInfo.gameObject, "rigidbody");
					RuntimeServices.SetProperty(stumpBodyForAngularDrag, "angularDrag", 0.1f);
					UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(collisionInfo.gameObject, "rigidbody", stumpBodyForAngularDrag) });
				}
				// The wicket sound plays on every stump contact while the ball is live, whether or
				// not the stump was knocked.
				object wicketClip = UnityRuntimeServices.GetProperty(soundScript, "hitWicket1");
				object audioForClip = UnityRuntimeServices.GetProperty(sm, "audio");
				RuntimeServices.SetProperty(audioForClip, "clip", wicketClip);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(sm, "audio", audioForClip) });
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(sm, "audio"), "Play", new object[0], typeof(UnityEngine.MonoBehaviour));
			}
		}
	}

	/// <summary>
	/// Caches every scene reference this class uses. It must have run before FixedUpdate or
	/// OnCollisionEnter reads worldScript, soundScript or strokeScript. Each lookup needs a scene
	/// object with exactly these names, and a failed Find leaves the field null, so the following
	/// GetComponent call fails.
	/// </summary>
	public virtual void Main()
	{
		this.adminObj = UnityEngine.GameObject.Find("AdminStuff");
		// GetComponent is reached by late binding, so worldScript, soundScript and strokeScript
		// are typed object, and their members are looked up by name on every access.
		this.worldScript = UnityRuntimeServices.Invoke(this.adminObj, "GetComponent", new object[] { typeof(WorldSettings) }, typeof(UnityEngine.MonoBehaviour));
		this.sm = UnityEngine.GameObject.Find("SoundManager");
		this.soundScript = UnityRuntimeServices.Invoke(this.sm, "GetComponent", new object[] { typeof(SoundSetup) }, typeof(UnityEngine.MonoBehaviour));
		this.bs = UnityEngine.GameObject.Find("Batsman_Strike");
		this.strokeScript = UnityRuntimeServices.Invoke(this.bs, "GetComponent", new object[] { typeof(BatsmanPlayTheStroke) }, typeof(UnityEngine.MonoBehaviour));
		this.bail1 = UnityEngine.GameObject.Find("BailOffNorth");
		this.bail2 = UnityEngine.GameObject.Find("BailLegNorth");
		this.stump1 = UnityEngine.GameObject.Find("StumpOffNorth");
		this.stump2 = UnityEngine.GameObject.Find("StumpMidNorth");
		this.stump3 = UnityEngine.GameObject.Find("StumpLegNorth");
	}
}
