/*
 * Runs the striking batsman's input, stroke choice and follow-up camera every frame. It reads the
 * batsman's handedness and the pressed buttons, points a batting arrow at the mouse, and turns the
 * arrow's yaw into one of nine keypad-style directions. On the first mouse press it picks a stroke
 * clip and bat values from the stroke type, direction, foot, hand and bowler type, and writes
 * those values to the shared world script for the rest of the game to read. Once-flags (doneonce1
 * to doneonce4, foundArrow, donePause, doneZoomOut) order the ball: a reset while the ball is
 * dead, the stroke clip frozen at a set frame and then released, and after a hit a tracking camera
 * that zooms out while following the ball. The blocks run in source order within one frame, so a
 * flag set by one block is already seen by the blocks after it.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class BatsmanPlayTheStroke : MonoBehaviour
{
	/// <summary>
	/// Unity calls Update once per frame. world and roster alias worldScript and rpScript as
	/// dynamic, so every member access on them is bound at run time, and a misspelled or missing
	/// member shows up as a runtime binder exception rather than a compile error.
	/// </summary>
	public virtual void Update (){
		dynamic world = worldScript;
		dynamic roster = rpScript;

		// Handedness is read again every frame from column 7 of the striker's row, in whichever
		// team list matches battingTeam. A parsed 0 means right-handed and any other value
		// left-handed. Every stroke table below tests only for "right", so anything else takes the
		// left-handed clips.
		if (Equals(world.battingTeam, roster.team1)) {
			if (UnityBuiltins.parseInt(roster.playersT1[world.currStrikeBatsman][7]) == 0) {handedness = "right";} else {handedness = "left";}
		} else {
			if (UnityBuiltins.parseInt(roster.playersT2[world.currStrikeBatsman][7]) == 0) {handedness = "right";} else {handedness = "left";}
		}

		// Holding the FootMode button plays off the back foot, otherwise off the front foot. The
		// reset block further down stores "back" between balls.
		if (Input.GetButton("FootMode")) {
			world.footMode = "back";
		} else {
			world.footMode = "front";
		}

		// The arrow is looked up once per ball, on the first frame runupStage reaches 3.
		// foundArrow keeps Find from running every frame and is cleared by the reset block. Until
		// then the aiming and stroke input below is skipped, so early mouse presses cannot set
		// strokeType.
		if (!foundArrow && world.runupStage >= 3) {
			battingArrowObj = GameObject.Find("BattingArrow");
			foundArrow = true;
			((GameObject)battingArrowObj).renderer.enabled = true;
		}

		if (foundArrow) {
			// Charge starts at most once per ball, because charging stays true until the reset
			// block clears it, so holding or pressing the button again does not restart the clip.
			// Speed and wrap are set on the clip's AnimationState before CrossFade, so the fade-in
			// already plays once through at 0.8.
			if (Input.GetButton("Charge") && !charging) {
				charging = true;
				animSpeed = 0.8f;
				currAnim = "Charge";
				animation[(string)currAnim].speed = (float)animSpeed;
				animation[(string)currAnim].wrapMode = WrapMode.Once;
				animation.CrossFade((string)currAnim);
			}
			// While the Charge clip plays, the batsman moves 1.2 units per second along his own
			// forward axis, because Translate defaults to local space. Multiplying by deltaTime
			// keeps the distance the same at any frame rate.
			if (animation.IsPlaying("Charge")) transform.Translate(Vector3.forward * 1.2f * Time.deltaTime);

			// Atan2 of the mouse offset from the screen centre gives the angle counterclockwise
			// from the positive x axis in radians. Multiplying by 57.29578, which is 180 over pi,
			// turns it into degrees between -180 and 180.
			float mouseAngle = Mathf.Atan2(Input.mousePosition.y - 0.5f * Screen.height, Input.mousePosition.x - 0.5f * Screen.width);
			mouseAngle *= 57.29578f;
			Transform arrowTransform = ((GameObject)battingArrowObj).transform;
			// transform.rotation hands back a copy, so the rotation is edited through a local
			// Quaternion and its euler angles and then assigned back. Only y is replaced, so the
			// arrow keeps its existing x and z tilt.
			Quaternion arrowRotation = arrowTransform.rotation;
			Vector3 arrowEuler = arrowRotation.eulerAngles;
			// Negating and adding 90 turns the screen angle into a yaw measured clockwise from
			// straight up. Examples: a mouse directly above the centre gives 90 degrees and yaw 0;
			// directly right gives 0 and yaw 90; directly left gives 180 and yaw -90.
			arrowEuler.y = -mouseAngle + 90;
			arrowRotation.eulerAngles = arrowEuler;
			arrowTransform.rotation = arrowRotation;

			// Reading eulerAngles back puts the yaw in the 0 to 360 range, so the -90 from a mouse
			// left of centre arrives here as 270 and maps to 4. Another trace: a mouse down and to
			// the right at -45 degrees gives yaw 135, which lies in the 112.5 to 166.5 band and
			// gives 3.
			float arrowAngle = arrowTransform.eulerAngles.y;
			// The nine bands follow the numeric keypad: 4 left, 6 right, 1 2 3 along the bottom, 7
			// and 9 up-left and up-right, and 5 within 13.5 degrees of straight up. Example: yaw 225
			// falls in the 193.5 to 247.5 band and gives 1.
			if (arrowAngle >= 0 && arrowAngle <= 13.5f) {
				mousedirfinal = 5;
			} else if (arrowAngle > 13.5f && arrowAngle <= 67.5f) {
				mousedirfinal = 9;
			} else if (arrowAngle > 67.5f && arrowAngle <= 112.5f) {
				mousedirfinal = 6;
			} else if (arrowAngle > 112.5f && arrowAngle <= 166.5f) {
				mousedirfinal = 3;
			} else if (arrowAngle > 166.5f && arrowAngle <= 193.5f) {
				mousedirfinal = 2;
			} else if (arrowAngle > 193.5f && arrowAngle <= 247.5f) {
				mousedirfinal = 1;
			} else if (arrowAngle > 247.5f && arrowAngle <= 292.5f) {
				mousedirfinal = 4;
			} else if (arrowAngle > 292.5f && arrowAngle <= 346.5f) {
				mousedirfinal = 7;
			} else if (arrowAngle > 346.5f && arrowAngle < 360f) {
				mousedirfinal = 5;
			}

			// Lofted is sticky for the rest of the ball. The non-lofted block below only runs
			// while strokeType is not Lofted, so only the reset block moves strokeType off Lofted.
			// Until then, holding either button only keeps feeding the powerbar.
			if (strokeType == "Lofted") {
				if (Input.GetButton("LeftMouseBat") || Input.GetButton("RightMouseBat")) BattingPowerbar();
			}
			// For non-lofted strokes the left button selects "Defensive", the right selects
			// "Ground", and both held together select "Lofted".
			// doneonce4 freezes the choice once the buttons are released.
			if (strokeType != "Lofted" && !doneonce4) {
				// The three checks run in order. With both buttons down, strokeType passes through
				// Defensive and then Ground before it ends as Lofted, and BattingPowerbar is
				// called twice in that frame. On the first frame a button is down, the stroke
				// tables further down see the new strokeType while doneStroke is still false. The
				// clip is therefore chosen from the direction, foot mode and handedness of that
				// exact frame.
				if (Input.GetButton("LeftMouseBat")) {
					BattingPowerbar();
					strokeType = "Defensive";
				}
				if (Input.GetButton("RightMouseBat")) {
					BattingPowerbar();
					strokeType = "Ground";
				}
				// Pressing the second button on a later frame still changes strokeType to Lofted
				// but not the clip already started. In this method doneStroke is cleared only by
				// the reset block, so the Defensive or Ground clip chosen on the first press
				// stands.
				if (Input.GetButton("LeftMouseBat") && Input.GetButton("RightMouseBat")) strokeType = "Lofted";
			}
			// A release is any frame with a stroke chosen and neither button held, so this block
			// runs again on every later frame until the reset. Setting doneonce4 stops the block
			// above from changing strokeType after the first release. Setting batHit here also
			// opens the collision-ignore block further down in this same frame, because that block
			// only waits for batHit to be above zero.
			if (strokeType != "None" && !Input.GetButton("LeftMouseBat") && !Input.GetButton("RightMouseBat")) {
				doneonce4 = true;
				// The up-left (7) and up-right (9) sectors record batHit 5 at release.
				if ((dynamic)mousedirfinal > 6) world.batHit = 5;
			}
		}

		// Runs once per ball, in the gap before the next run-up. doneonce3 is set at its end and
		// cleared only when runupStage reaches 4 with the powerbar hidden, which arms it again for
		// the next dead ball. It leaves the batsman in a nearly still idle pose, hides the
		// powerbar through ResetBattingPowerbar, and clears the input, stroke, pause and camera
		// flags, so the next delivery starts from direction 5 with no stroke chosen.
		if (world.ballLive == false && world.runupStage == 0 && !doneonce3) {
			// A speed of 0.001 with PingPong keeps IdleLoop playing but almost still, so the idle
			// pose moves very little between balls.
			idleAnim = "IdleLoop";
			animation[(string)idleAnim].speed = 0.001f;
			animation[(string)idleAnim].wrapMode = WrapMode.PingPong;
			animation.CrossFade((string)idleAnim);
			ResetBattingPowerbar();
			doneFootMode = false;
			doManualAnim = false;
			world.doneStroke = false;
			domousedir = true;
			getmousemovement = true;
			getmousemovementA = false;
			mousedirleft = false;
			mousedirright = false;
			mousedirup = false;
			mousedirdown = false;
			mouseX = 0;
			mouseY = 0;
			// Direction 5 is the neutral value: no Defensive, Ground or Lofted entry handles it,
			// and since it is not above 6 it sets no batHit on release.
			mousedirfinal = 5;
			strokeType = "None";
			// Resets the stance to "back" between balls. The input block above sets it from the
			// FootMode button every frame once play resumes.
			world.footMode = "back";
			// Setting batHit back to 0 keeps the collision-ignore block further down shut until
			// batHit is set above zero again.
			world.batHit = 0;
			// Clearing oktopause, donePause and both pause timers prepares the freeze-and-release
			// block for the next stroke. Without this, donePause would still be true and the next
			// clip would never freeze at its pauseFrame.
			oktopause = false;
			pauseTimerStart = 0f;
			pauseTime = 0f;
			donePause = false;
			// Clearing foundArrow makes the next ball look up the arrow again once runupStage
			// reaches 3. Clearing charging lets the Charge clip play again.
			foundArrow = false;
			doneonce2 = false;
			charging = false;
			doneonce3 = true;
			doneonce4 = false;
			// doTrackingCam false stops the zoom-out and ball-following at the bottom of the
			// method. The reset block also set doneonce2 false, which clears the latch on the
			// tracking-camera block.
			world.doTrackingCam = false;
		}

		// This is where doneonce3 is cleared, so the reset block above can run again after this
		// delivery ends. From runupStage 4 on, while the powerbar texture is disabled, pressing
		// any of the three mouse buttons shows it. Once the texture is enabled, this block stops
		// running.
		if (world.runupStage >= 4 && ((dynamic)GUI_PowerbarBat_Texture).enabled == false) {
			doneonce3 = false;
			if (Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2)) ShowBattingPowerbar();
		}

		// Stroke selection runs only while doneStroke is false. Inside each stroke type the first
		// step sets it true, so a clip is chosen at most once per ball, on the frame strokeType
		// first stops being "None". The tables branch in a fixed order: stroke type, direction,
		// world.footMode, handedness, then whether currBowlerType equals "Spinner". Any other
		// bowler type takes the pace branch.
		if (world.doneStroke == false) {
			// Defensive has entries for directions 1, 2, 3, 6 and 4 only. For 5, 7 or 9,
			// doneStroke and camDist are still set, but no clip starts and oktopause stays false,
			// so the freeze-and-release block below does not run for that ball.
			if (strokeType == "Defensive") {
				world.doneStroke = true;
				camDist = -30f;
				// Every leaf follows one pattern. It sets animSpeed and currAnim and applies the
				// speed, uses ClampForever so the clip holds its last pose instead of snapping
				// back, and cross-fades to it. It then sets pauseFrame and pauseLength for the
				// freeze below and writes batYang, batXang, batQuad and batVelocity to world.
				// oktopause is set before the branches, so the freeze runs whichever leaf is
				// taken.
				if (Equals(mousedirfinal, 1)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							// The spinner and pace leaves here share the clip, pause frame and
							// angles and differ only in speed (0.925 against 1.2) and batVelocity
							// (1.7 against 3). At speed 1.2 the clip reaches pauseFrame 16, which
							// is 16/30 = 0.533 s of clip time, after about 0.444 s of real time.
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "BlockCoverPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 16;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 4;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 1.2f;
								currAnim = "BlockCoverPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 16;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 4;
								world.batVelocity = 3f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "BlockOnSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "BlockOnPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 2.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFBlockCover";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFBlockOn";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 2)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (world.currBowlerType == "Spinner") {
							animSpeed = 1.15f;
							currAnim = "BlockStraightPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 1.5f;
							world.batXang = -5f;
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 1.15f;
							currAnim = "BlockStraightPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 1.5f;
							world.batXang = -5f;
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 3f;
						}
					} else {
						animSpeed = 1.05f;
						currAnim = "BFBlockStraight";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						if (world.bowlerSide == "left") {
							world.batQuad = 3;
						} else {
							world.batQuad = 4;
						}
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 3)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "BlockOnPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 20;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = -5f;
								world.batQuad = 3;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 1f;
								currAnim = "BlockOnPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 20;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = -5f;
								world.batQuad = 3;
								world.batVelocity = 3.25f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "BlockCoverSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 3;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "BlockCoverPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 16;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 3;
							world.batVelocity = 2.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFBlockOn";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFBlockCover";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 6)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "BlockLegPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 20;
								pauseLength = 1.1f;
								world.batYang = 55f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 1f;
								currAnim = "BlockLegPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 20;
								pauseLength = 1.1f;
								world.batYang = 55f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 2.5f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "BlockOffSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 2.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "BlockOffPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 2.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFBlockLeg";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFBlockOff";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 4)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "BlockOffPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 25;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 2.25f;
							} else {
								animSpeed = 1f;
								currAnim = "BlockOffPace";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 25;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 3.25f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "BlockLegSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 2.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "BlockLegPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 2.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFBlockOff";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFBlockLeg";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					}
				}
			}

			else if (strokeType == "Ground") {
				// Ground has entries for 1, 2, 3, 6, 4, 7 and 9; only 5 has none. Many front-foot
				// leaves draw batXang from Random.Range with two int literals, so the integer
				// overload runs and the value is a whole number that can change from ball to ball.
				// Every back-foot leaf uses a fixed -5.
				world.doneStroke = true;
				camDist = -30f;
				if (Equals(mousedirfinal, 1)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "FFCoverDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 30;
								// pauseLength 0.5, against 1.1 in most leaves, shortens the
								// freeze. The clip restarts 0.5 s after it stops and cross-fades
								// to idle 1.5 s after it stops, instead of at 1.1 s and 2.1 s.
								pauseLength = 0.5f;
								world.batYang = 35f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 4;
								world.batVelocity = 8f;
							} else {
								animSpeed = 1f;
								currAnim = "FFCoverDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 30;
								pauseLength = 0.5f;
								world.batYang = 35f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 4;
								world.batVelocity = 8f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "FFOnDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 4;
							world.batVelocity = 8f;
						} else {
							animSpeed = 0.925f;
							currAnim = "FFOnDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 4;
							world.batVelocity = 8f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFCoverDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFOnDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 2)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (world.currBowlerType == "Spinner") {
							animSpeed = 1.05f;
							currAnim = "FFStraightDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							// The straight drive holds until frame 40, the latest pause in the
							// method. At speed 1.05 that is 40/30 ≈ 1.333 s of clip time, or about
							// 1.27 s of real time before the freeze.
							pauseFrame = 40;
							pauseLength = 0.5f;
							world.batYang = 1.5f;
							world.batXang = Random.Range(-10, -30);
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 7.5f;
						} else {
							animSpeed = 1.05f;
							currAnim = "FFStraightDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 40;
							pauseLength = 0.5f;
							world.batYang = 1.5f;
							world.batXang = Random.Range(-10, -30);
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 8f;
						}
					} else {
						animSpeed = 1.05f;
						currAnim = "BFStraightDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						if (world.bowlerSide == "left") {
							world.batQuad = 3;
						} else {
							world.batQuad = 4;
						}
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 3)) {
					// For direction 3, right-handed front-foot On drives freeze at frame 26 and
					// write batVelocity 6 against spin and 7.5 against pace. Left-handers' cover
					// drives write 8 for both bowler types.
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "FFOnDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 26;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 3;
								world.batVelocity = 6f;
							} else {
								animSpeed = 1f;
								currAnim = "FFOnDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 26;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 3;
								world.batVelocity = 7.5f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "FFCoverDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 3;
							world.batVelocity = 8;
						} else {
							animSpeed = 0.925f;
							currAnim = "FFCoverDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 16;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 3;
							world.batVelocity = 8;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFOnDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFCoverDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 6)) {
					// On the back foot, direction 6 writes batQuad 4 for both hands, while the
					// front-foot leaves write 2. Right-handers play PullSpin at 1.2 or PullPace at
					// 1.6, and left-handers play BFSquareCutSpin or BFSquareCutPace at the same
					// two speeds.
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "FFLegGlance";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 21;
								pauseLength = 0.5f;
								world.batYang = 55f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 2;
								world.batVelocity = 4f;
							} else {
								animSpeed = 1f;
								currAnim = "FFLegGlance";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 21;
								pauseLength = 0.5f;
								world.batYang = 55f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 2;
								world.batVelocity = 5.5f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "FFOffDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 2;
							world.batVelocity = 7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "FFOffDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 2;
							world.batVelocity = 7f;
						}
					} else if (Equals(handedness, "right")) {
						if (world.currBowlerType == "Spinner") {
							animSpeed = 1.2f;
							currAnim = "PullSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 1.6f;
							currAnim = "PullPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 1.7f;
						}
					} else if (world.currBowlerType == "Spinner") {
						animSpeed = 1.2f;
						currAnim = "BFSquareCutSpin";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 14;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.6f;
						currAnim = "BFSquareCutPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 14;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 4)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1f;
								currAnim = "FFOffDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 27;
								pauseLength = 1.1f;
								world.batYang = 60f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 1;
								world.batVelocity = 4.5f;
							} else {
								animSpeed = 1f;
								currAnim = "FFOffDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 27;
								pauseLength = 1.1f;
								world.batYang = 60f;
								world.batXang = Random.Range(-10, -40);
								world.batQuad = 1;
								world.batVelocity = 5.5f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "FFLegGlance";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 1;
							world.batVelocity = 7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "FFLegGlance";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = Random.Range(-10, -40);
							world.batQuad = 1;
							world.batVelocity = 7f;
						}
					} else if (Equals(handedness, "right")) {
						if (world.currBowlerType == "Spinner") {
							animSpeed = 1.2f;
							currAnim = "BFSquareCutSpin";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 1.6f;
							currAnim = "BFSquareCutPace";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 1.7f;
						}
					} else if (world.currBowlerType == "Spinner") {
						animSpeed = 1.2f;
						currAnim = "PullSpin";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 14;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.6f;
						currAnim = "PullPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 14;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 7)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "ReverseSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 0.925f;
								currAnim = "ReverseSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 1.7f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "Sweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "Sweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFSquareCutPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFLegGlance";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 9)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "Sweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -2f;
								world.batQuad = 2;
								world.batVelocity = 10f;
							} else {
								animSpeed = 0.925f;
								currAnim = "Sweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -2f;
								world.batQuad = 2;
								world.batVelocity = 10f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "ReverseSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -3f;
							world.batQuad = 2;
							world.batVelocity = 8f;
						} else {
							animSpeed = 0.925f;
							currAnim = "ReverseSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -3f;
							world.batQuad = 2;
							world.batVelocity = 8f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BFLegGlance";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "BFSquareCutPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					}
				}
			}

			else if (strokeType == "Lofted") {
				// In this method the Lofted table runs only when both buttons first go down in the
				// same frame, because a single-button press commits Defensive or Ground first and
				// sets doneStroke. Like Ground, it has no entry for 5. Front-foot leaves reach
				// batVelocity 15 to 20 for directions 1 and 2 and for the right-handed 3 and 6.
				// Every back-foot leaf but one writes 1.7.
				world.doneStroke = true;
				camDist = -30f;
				if (Equals(mousedirfinal, 1)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1.0925f;
								currAnim = "LoftedCoverDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 15;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 4;
								world.batVelocity = 15f;
							} else {
								animSpeed = 1.0925f;
								currAnim = "LoftedCoverDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 16;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 4;
								world.batVelocity = 15f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "LoftedOnDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 15f;
						} else {
							animSpeed = 0.925f;
							currAnim = "LoftedOnDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 45f;
							world.batXang = -5f;
							world.batQuad = 4;
							world.batVelocity = 15f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "LoftedCoverDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedOnDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 4;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 2)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "LoftedStraightDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 1.5f;
							// This spinner leaf writes the largest batVelocity in the method, 20,
							// and a positive batXang of 20. The pace leaf beside it keeps -5 and
							// 15.
							world.batXang = 20f;
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 20f;
						} else {
							animSpeed = 0.925f;
							currAnim = "LoftedStraightDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 1.5f;
							world.batXang = -5f;
							if (world.bowlerSide == "left") {
								world.batQuad = 3;
							} else {
								world.batQuad = 4;
							}
							world.batVelocity = 15f;
						}
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedStraightDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						if (world.bowlerSide == "left") {
							world.batQuad = 3;
						} else {
							world.batQuad = 4;
						}
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 3)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 1.09f;
								currAnim = "LoftedOnDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 15;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = -5f;
								world.batQuad = 3;
								world.batVelocity = 15f;
							} else {
								animSpeed = 1.09f;
								currAnim = "LoftedOnDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 15;
								pauseLength = 1.1f;
								world.batYang = 45f;
								world.batXang = -5f;
								world.batQuad = 3;
								world.batVelocity = 15f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "LoftedCoverDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 15;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 3;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "LoftedCoverDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 16;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 3;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "BaseballShot";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedCoverDrive";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 16;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 3;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 6)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "LoftedLegGlance";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 11;
								pauseLength = 1.1f;
								world.batYang = 55f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 15f;
							} else {
								animSpeed = 0.925f;
								currAnim = "LoftedLegGlance";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 10;
								pauseLength = 1.1f;
								world.batYang = 55f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 15f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "LoftedSquareDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "LoftedSquareDrive";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 14;
							pauseLength = 1.1f;
							world.batYang = 35f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "LoftedPullPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedBFSquareCut";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 4)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "LoftedSquareDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 60f;
								world.batXang = -3f;
								world.batQuad = 1;
								world.batVelocity = 9f;
							} else {
								animSpeed = 0.925f;
								currAnim = "LoftedSquareDrive";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 60f;
								world.batXang = -3f;
								world.batQuad = 1;
								world.batVelocity = 9f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "LoftedLegGlance";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "LoftedLegGlance";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						// This back-foot leaf differs from the others: speed 0.95, batXang 1 and
						// batVelocity 17, where the other back-foot Lofted leaves use 1.05, -5 and
						// 1.7.
						animSpeed = 0.95f;
						currAnim = "LoftedBFSquareCut";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 45f;
						world.batXang = 1f;
						world.batQuad = 1;
						world.batVelocity = 17f;
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedPullPace";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 7)) {
					// Lofted 7 and 9 write batVelocity 1.7 in every leaf. On the front foot they
					// pair ReverseSweep with SlogSweep by hand; on the back foot they pair
					// LoftedBFLateCut with Hook, swapping the hands between 7 and 9.
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "ReverseSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 0.925f;
								currAnim = "ReverseSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 1;
								world.batVelocity = 1.7f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "SlogSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "SlogSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 1;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "LoftedBFLateCut";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "Hook";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 1;
						world.batVelocity = 1.7f;
					}
				} else if (Equals(mousedirfinal, 9)) {
					oktopause = true;
					if (world.footMode == "front") {
						if (Equals(handedness, "right")) {
							if (world.currBowlerType == "Spinner") {
								animSpeed = 0.925f;
								currAnim = "SlogSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 1.7f;
							} else {
								animSpeed = 0.925f;
								currAnim = "SlogSweep";
								animation[(string)currAnim].speed = (float)animSpeed;
								animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
								animation.CrossFade((string)currAnim);
								pauseFrame = 14;
								pauseLength = 1.1f;
								world.batYang = 35f;
								world.batXang = -5f;
								world.batQuad = 2;
								world.batVelocity = 1.7f;
							}
						} else if (world.currBowlerType == "Spinner") {
							animSpeed = 0.925f;
							currAnim = "ReverseSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 11;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 1.7f;
						} else {
							animSpeed = 0.925f;
							currAnim = "ReverseSweep";
							animation[(string)currAnim].speed = (float)animSpeed;
							animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
							animation.CrossFade((string)currAnim);
							pauseFrame = 10;
							pauseLength = 1.1f;
							world.batYang = 55f;
							world.batXang = -5f;
							world.batQuad = 2;
							world.batVelocity = 1.7f;
						}
					} else if (Equals(handedness, "right")) {
						animSpeed = 1.05f;
						currAnim = "Hook";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 15;
						pauseLength = 1.1f;
						world.batYang = 35f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					} else {
						animSpeed = 1.05f;
						currAnim = "LoftedBFLateCut";
						animation[(string)currAnim].speed = (float)animSpeed;
						animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
						animation.CrossFade((string)currAnim);
						pauseFrame = 17;
						pauseLength = 1.1f;
						world.batYang = 55f;
						world.batXang = -5f;
						world.batQuad = 2;
						world.batVelocity = 1.7f;
					}
				}
			}
		}

		// Freezes and then releases the stroke clip. animFrame turns clip time into frames at 30
		// per second, so pauseFrame counts 30 fps frames of the clip whatever the game's frame
		// rate. Example: a clip time of 0.5 s gives animFrame 15. doneStroke is set again on every
		// frame this block runs.
		if (oktopause && strokeType != "None") {
			animTime = animation[(string)currAnim].time;
			animFrame = (float)animTime * 30f;

			world.doneStroke = true;

			// On the first frame at or past pauseFrame, the clip is stopped by setting its speed
			// to zero and the start time is recorded; donePause stops this from happening twice.
			// Because Update only samples whole frames, the freeze lands on the first rendered
			// frame past the target, not exactly on it.
			if ((dynamic)animFrame >= (dynamic)pauseFrame && !donePause) {
				animation[(string)currAnim].speed = 0f;
				donePause = true;
				pauseTimerStart = Time.time;
			}

			if (donePause) pauseTime = Time.time - (dynamic)pauseTimerStart;
			// After pauseLength seconds of freeze, the clip resumes at 90% of its own speed. This
			// runs on every frame from then on and sets the same speed each time. Example:
			// animSpeed 1.05 resumes at 0.945.
			if ((dynamic)pauseTime >= (dynamic)pauseLength && donePause) {
				animation[(string)currAnim].speed = (float)((dynamic)animSpeed * 0.9f);
				restartedAnim = true;
			}
			// One second after the resume, the clip cross-fades to IdleLoop at speed 0.01, and
			// clearing oktopause ends this block. With pauseLength 1.1 that is 2.1 s after the
			// freeze. This step only runs while hiddenBatBar is false and sets it true.
			if ((dynamic)pauseTime >= (dynamic)pauseLength + 1f && Equals(hiddenBatBar, false) && donePause) {
				currAnim = "IdleLoop";
				animation[(string)currAnim].speed = 0.01f;
				animation[(string)currAnim].wrapMode = WrapMode.ClampForever;
				animation.CrossFade((string)currAnim);
				hiddenBatBar = true;
				oktopause = false;
			}
		}

		// Runs on the first frame world.batHit is above zero, and doneonce1 latches it. It logs
		// the powerbar score and sets startTracking, so the next block builds the tracking camera
		// in this same frame. It also hides the powerbar and tells physics to ignore contacts
		// between the ball and the camera collision cube, and between layers 10 and 11.
		if (world.batHit > 0 && Equals(doneonce1, false)) {
			print("pbscore = " + world.batPowerbarScore);

			world.startTracking = true;
			doneonce1 = true;
			ResetBattingPowerbar();

			ballObj = GameObject.Find("Ball");
			camCollObj = GameObject.Find("CamCollisionCube");
			Physics.IgnoreCollision(((GameObject)ballObj).collider, ((GameObject)camCollObj).collider);
			Physics.IgnoreLayerCollision(10, 11);
		}

		// Because the block above sets startTracking, the tracking camera is normally built on the
		// same frame as the hit. It replaces the toggle script's camera1 with a new TrackingCam
		// loaded from Resources, which starts at camera1's position and field of view.
		if (world.startTracking == true && Equals(doneonce1, true) && !doneonce2) {
			// trackingTimer is zeroed here and again further down, so it always starts at 0
			// however the creation steps go.
			trackingTimer = 0f;

			// hide the camera ball
			if (GameObject.Find("CameraBall") != null) {
				// The camera ball is hidden through its BowlSpin component only when an object
				// with that name exists. If none is found, this step is skipped and the rest of
				// the block still runs.
				camBallObj = GameObject.Find("CameraBall");
				bsScript = ((GameObject)camBallObj).GetComponent(typeof(BowlSpin));
				((dynamic)bsScript).HideCamBall();
			}

			// duplicate the tracking camera
			trackingCam = Object.Instantiate(Resources.Load("TrackingCam"));
			// Instantiate names the copy with a "(Clone)" suffix. Renaming it lets the Find call
			// further down locate it by name.
			dynamic newCam = trackingCam;
			newCam.name = "TrackingCam";
			newCam.camera.enabled = true;
			newCam.transform.position = ((dynamic)toggleScript.camera1).transform.position;
			newCam.camera.fieldOfView = ((dynamic)toggleScript.camera1).camera.fieldOfView;
			// Destroy comes after both reads from camera1, because the position and field of view
			// copied above still need that object.
			Destroy((Object)toggleScript.camera1);

			// Clearing startTracking and setting doneonce2 both stop this block from running again
			// for this ball. Setting doTrackingCam passes control to the per-frame zoom block
			// below.
			world.startTracking = false;
			trackingTimer = 0f;
			world.doTrackingCam = true;

			ballObj = GameObject.Find("Ball");

			camObj = GameObject.Find("TrackingCam");

			doneonce2 = true;
			doneZoomOut = false;
			doneZoomOut2 = false;

			camFOV = ((GameObject)camObj).camera.fieldOfView;
			// The zoom target depends on the stroke direction: 14.5 for direction 2 and 13 for
			// every other direction. The 1-or-3 test therefore gives the same value as the final
			// branch.
			if (Equals(mousedirfinal, 1) || Equals(mousedirfinal, 3)) {
				FOVtarget = 13f;
			} else if (Equals(mousedirfinal, 2)) {
				FOVtarget = 14.5f;
			} else {
				FOVtarget = 13f;
			}
		}

		// While doTrackingCam is set, the camera zooms out and follows the ball. Each step adds
		// 0.13 degrees of field of view and lifts the camera 0.022 units per frame, not per
		// second, so the zoom finishes sooner at higher frame rates. Example: from a field of view
		// of 10, reaching 13 takes 24 frames, since 23 steps only reach 12.99. The LookAt at the
		// end runs on every frame, including after the zoom has stopped, so the camera keeps
		// turning toward the ball.
		if (world.doTrackingCam == true) {
			if (!doneZoomOut) {
				camFOV = (dynamic)camFOV + 0.13f;

				Transform camTransform = ((GameObject)camObj).transform;
				// Transform.position hands back a copy, so each change is made on a local Vector3
				// and assigned back. The camera follows the ball sideways in x only and keeps its
				// own z.
				Vector3 camPos = camTransform.position;
				camPos.y = camPos.y + 0.022f;
				camTransform.position = camPos;
				camPos = camTransform.position;
				camPos.x = ((GameObject)ballObj).transform.position.x;
				camTransform.position = camPos;
				((GameObject)camObj).camera.fieldOfView = (float)camFOV;

				// If camera1's field of view was already at or above the target, one step still
				// runs before this check stops the zoom. count3 stores the camera-to-ball distance
				// at that moment, cut down to whole units by the int cast.
				if ((dynamic)camFOV >= (dynamic)FOVtarget) {
					doneZoomOut = true;
					count3 = (int)Vector3.Distance(((GameObject)ballObj).transform.position, ((GameObject)camObj).transform.position);
				}
			}

			((GameObject)camObj).transform.LookAt(((GameObject)ballObj).transform.position);
		}
	}
}
