/*
 * Holds a bowled ball in a player's hand bone, releases it under physics, and shapes its flight
 * until and after a bat strike. Main looks up the shared objects first. attachBallToHand then
 * parents the ball to the current player's hand and takes ChooseBowlType from cpObj, which unlocks
 * Update and FixedUpdate through bowlScriptAssigned. Most of the ball's settings are read from and
 * written to worldScript by property name. FixedUpdate launches the ball once and nudges its
 * velocity before the first bounce. It deflects the ball once at the first bounce, then recomputes
 * its velocity once after a bat hit. Three flags limit how often each step runs: doOnce,
 * adjustedVelocity and doneBatVel.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class BallState : MonoBehaviour
{
    /// <summary>
    /// The GameObject that Main finds by the name AdminStuff; it is the source of worldScript and
    /// cursorScript.
    /// </summary>
    public object adminObj;
    /// <summary>
    /// Typed as object, so every member is reached by name through RuntimeServices; a misspelled
    /// property name fails only at run time, not at compile time.
    /// </summary>
    public object worldScript;
    public object cursorScript;
    /// <summary>
    /// Null until attachBallToHand runs with isBowler true; the other methods read it only once
    /// bowlScriptAssigned is set.
    /// </summary>
    public ChooseBowlType bowlScript;
    public object handObj;
    public object ballObj;
    public object groundObj;
    public object rpScript;
    /// <summary>
    /// Gate for Update and FixedUpdate, so neither touches bowlScript before it has been assigned.
    /// </summary>
    public bool bowlScriptAssigned = false;
    /// <summary>
    /// Reads 0 until FixedUpdate has run the release setup, then 1; Update puts it back to 0 when
    /// bowlScript.doResetBowler is set, ready for the next delivery.
    /// </summary>
    public int doOnce = 0;
    public object flatDir = default(object);
    /// <summary>
    /// Holds a boxed bool and is compared through RuntimeServices.EqualityOperator. Once true, the
    /// first-bounce deflection stops being applied on later physics steps.
    /// </summary>
    public object adjustedVelocity = default(object);
    public bool switchSign = false;
    /// <summary>
    /// Becomes true after the bat velocity has been applied. This stops that block and the
    /// hitHandle block from running again until Update clears it.
    /// </summary>
    public bool doneBatVel = false;

    /// <summary>
    /// Walks the Transforms under this object, including inactive ones and this object itself, and
    /// returns the GameObject of the first one whose name matches exactly. It returns null if none
    /// matches.
    /// </summary>
    public virtual GameObject GetChild(string name)
    {
        Component[] allTrans = this.GetComponentsInChildren(typeof(Transform), true);
        foreach (Component tr in allTrans)
        {
            if (tr.gameObject.name == name)
            {
                return tr.gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the object named Ball and the hand bone of the player named by currPlayer, then
    /// parents the ball to that hand and places it there. The hand path is built by concatenating
    /// currPlayer's text with a fixed bone path. If either Find returns null, the as-casts below
    /// give null and the transform access throws.
    /// </summary>
    public virtual void attachBallToHand(object cpObj, object currPlayer, object isBowler, object bType)
    {
        ballObj = GameObject.Find("Ball");
        // rpScript must already be set by Main; its isRightHanded value picks the right or left
        // hand chain.
        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(rpScript, "isRightHanded"), true))
        {
            handObj = GameObject.Find(currPlayer + "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b R Clavicle/Bip01_Casual03b R UpperArm/Bip01_Casual03b R Forearm/Bip01_Casual03b R Hand");
        }
        else
        {
            handObj = GameObject.Find(currPlayer + "/Bip01_Casual03b/Bip01_Casual03b Pelvis/Bip01_Casual03b Spine/Bip01_Casual03b Spine1/Bip01_Casual03b Spine2/Bip01_Casual03b Neck/Bip01_Casual03b L Clavicle/Bip01_Casual03b L UpperArm/Bip01_Casual03b L Forearm/Bip01_Casual03b L Hand");
        }
        (ballObj as GameObject).transform.parent = (handObj as GameObject).transform;
        // bowlScript is only refreshed when isBowler is true. On the first call isBowler must be
        // true, or the bowlScript.ballStart reads below run on a null reference.
        if (RuntimeServices.EqualityOperator(isBowler, true))
        {
            // GetComponent is invoked by name on cpObj, and the result is cast to ChooseBowlType;
            // a missing component leaves bowlScript null.
            bowlScript = UnityRuntimeServices.Invoke(cpObj, "GetComponent", new object[] { typeof(ChooseBowlType) }, typeof(MonoBehaviour)) as ChooseBowlType;
            bowlScriptAssigned = true;
        }
        (ballObj as GameObject).rigidbody.isKinematic = true;
        (ballObj as GameObject).rigidbody.solverIterationCount = 26;
        (ballObj as GameObject).transform.localPosition = new Vector3(bowlScript.ballStartX, bowlScript.ballStartY, bowlScript.ballStartZ);
        (ballObj as GameObject).transform.localScale = new Vector3(0.234f, 0.234f, 0.234f);
    }

    /// <summary>
    /// Has an empty body; it does nothing when called.
    /// </summary>
    public virtual void RealBowl()
    {
    }

    /// <summary>
    /// Each frame while the bowler is being reset, the ball is put back into the hand with the same
    /// kinematic state, local position and scale that attachBallToHand uses.
    /// </summary>
    public virtual void Update()
    {
        if (bowlScriptAssigned == true)
        {
            if (bowlScript.playedAction == true && bowlScript.doResetBowler == true)
            {
                (ballObj as GameObject).transform.parent = (handObj as GameObject).transform;
                (ballObj as GameObject).rigidbody.isKinematic = true;
                (ballObj as GameObject).transform.localPosition = new Vector3(bowlScript.ballStartX, bowlScript.ballStartY, bowlScript.ballStartZ);
                (ballObj as GameObject).transform.localScale = new Vector3(0.234f, 0.234f, 0.234f);
            }
            // Clearing both flags lets FixedUpdate run the release setup and the bat response
            // again on the next delivery.
            if (bowlScript.doResetBowler == true)
            {
                doOnce = 0;
                doneBatVel = false;
            }
        }
    }

    /// <summary>
    /// Runs only while the action has been played and the ball has been released. The blocks below
    /// run in a fixed order each physics step: release setup, pre-bounce nudges, first-bounce
    /// deflection, bat response, then handle contact.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (bowlScriptAssigned == true && bowlScript.playedAction == true && bowlScript.releaseBall == true)
        {
            // A Vector3 is a struct, so every change below reads the velocity, edits this copy and
            // writes it back to the rigidbody.
            Vector3 ballVelocity;
            if (doOnce == 0)
            {
                // This setup runs once per delivery. It marks the ball live, clears batHit, calls
                // DummyBowl on cursorScript by name, then detaches the ball from the hand and
                // makes it non-kinematic so physics moves it.
                RuntimeServices.SetProperty(worldScript, "ballLive", true);
                RuntimeServices.SetProperty(worldScript, "batHit", 0);
                UnityRuntimeServices.Invoke(cursorScript, "DummyBowl", new object[0], typeof(MonoBehaviour));
                (ballObj as GameObject).transform.parent = null;
                (ballObj as GameObject).rigidbody.isKinematic = false;
                // Clearing adjustedVelocity here lets the pre-bounce nudges run and lets the
                // first-bounce deflection apply once.
                adjustedVelocity = false;
                switchSign = false;
                // Pacers get livelier ball and ground bounciness than other bowler types. They
                // also get a movementVel chosen by grip.
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
                {
                    (ballObj as GameObject).collider.material.bouncyness = 0.9575738f;
                    (groundObj as GameObject).collider.material.bouncyness = 0.842123f;
                    // For legcut or offcut, movementVel is mval / 82, or 0 when mval equals 100.
                    // For example, mval 41 gives 0.5.
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "legcut") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "offcut"))
                    {
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "mval"), 100f))
                        {
                            RuntimeServices.SetProperty(worldScript, "movementVel", 0f);
                        }
                        else
                        {
                            RuntimeServices.SetProperty(worldScript, "movementVel", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "mval")) / 82f);
                        }
                    }
                    else
                    {
                        // For swing grips, movementVel is a fixed 0.018, or 0 when mval equals
                        // 100. Any other grip leaves movementVel unchanged.
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "outswing") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "inswing"))
                        {
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "mval"), 100f))
                            {
                                RuntimeServices.SetProperty(worldScript, "movementVel", 0f);
                            }
                            else
                            {
                                RuntimeServices.SetProperty(worldScript, "movementVel", 0.018f);
                            }
                        }
                    }
                }
                else
                {
                    (ballObj as GameObject).collider.material.bouncyness = 0.700738f;
                    (groundObj as GameObject).collider.material.bouncyness = 0.595123f;
                    // For non-pacers, movementVel is mval / 44, or 0 when mval equals 100.
                    // driftVel is then movementVel / 350. For example, mval 22 gives movementVel
                    // 0.5 and driftVel about 0.00143.
                    if (!RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "mval"), 100f))
                    {
                        RuntimeServices.SetProperty(worldScript, "movementVel", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "mval")) / 44f);
                    }
                    else
                    {
                        RuntimeServices.SetProperty(worldScript, "movementVel", 0f);
                    }
                    RuntimeServices.SetProperty(worldScript, "driftVel", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) / 350f);
                }
                (ballObj as GameObject).rigidbody.velocity = new Vector3(0, 0, 0);
                // Rotation is read, changed and written back because Quaternion is a struct. The
                // ball is set to euler angles (270, yang, 0) in its local frame, which after
                // unparenting is world space.
                Quaternion ballRotation = (ballObj as GameObject).transform.localRotation;
                ballRotation.eulerAngles = new Vector3(270, RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "yang")), 0);
                (ballObj as GameObject).transform.localRotation = ballRotation;
                // Launch velocity comes from vix, viy and viz. When cursorSide is anything but
                // "right", the x part is mirrored.
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                {
                    (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")));
                }
                else
                {
                    (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")) * -1f, RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")));
                }
                // Stays 1 until Update sees doResetBowler, so the launch velocity is set only once
                // per delivery.
                doOnce = 1;
            }
            // Before the first bounce these nudges run on every physics step, so they build up.
            // adjustedVelocity is still false here from the release setup.
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "bounceNum"), 0))
            {
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
                {
                    // Pacer swing starts only once the ball's world z is past -1.8.
                    if ((ballObj as GameObject).transform.position.z > -1.8f)
                    {
                        // Inswing adds 0.0019 to x each step for either cursor side. Over 50 steps
                        // that adds about 0.095.
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "inswing"))
                        {
                            if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x + 0.0019f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                else
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x + 0.0019f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                            }
                        }
                        else
                        {
                            // Outswing takes 0.0019 from x each step, again for either cursor
                            // side.
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "outswing"))
                            {
                                if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                                {
                                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                                    {
                                        ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                        ballVelocity.x = ballVelocity.x - 0.0019f;
                                        (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                    }
                                    else
                                    {
                                        ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                        ballVelocity.x = ballVelocity.x - 0.0019f;
                                        (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Spin right adds 0.0001 to x each step for either cursor side, and spin left
                    // takes 0.0001 away.
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
                    {
                        if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                        {
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + 0.0001f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            else
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + 0.0001f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                        }
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left"))
                        {
                            if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - 0.0001f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                else
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - 0.0001f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                            }
                        }
                        else
                        {
                            // Spin down adds driftVel × 0.2 to y each step, and spin up subtracts
                            // it. With driftVel 0.00143 that is about 0.000286 per step.
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "down"))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.y = ballVelocity.y + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "driftVel")) * 0.2f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            else
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "up"))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.y = ballVelocity.y - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "driftVel")) * 0.2f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                            }
                        }
                    }
                }
            }
            // At the first bounce, both colliders get lower bounciness on every step while
            // bounceNum is 1. The x, y and z deflections below apply once, because each sets
            // adjustedVelocity.
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "bounceNum"), 1))
            {
                (ballObj as GameObject).collider.material.bouncyness = 0.4895738f;
                (groundObj as GameObject).collider.material.bouncyness = 0.623f;
                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBowlerType"), "Pacer"))
                {
                    // Offcut adds movementVel to x, or 1.01 × movementVel when cursorSide is not
                    // "right". For example, x 0.2 with movementVel 0.5 on the right side becomes
                    // 0.7.
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "offcut"))
                    {
                        if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                        {
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel"));
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            else
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) * 1.01f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            adjustedVelocity = true;
                        }
                    }
                    else
                    {
                        // Legcut subtracts movementVel from x, scaled by 1.01 on the right cursor
                        // side and unscaled on the other.
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "legcut"))
                        {
                            if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) * 1.01f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                else
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel"));
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                adjustedVelocity = true;
                            }
                        }
                    }
                    // For inswing and outswing, x is kept as it is, and the step only sets
                    // adjustedVelocity.
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "inswing"))
                    {
                        if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                        {
                            ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                            ballVelocity.x = ballVelocity.x * 1f;
                            (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            adjustedVelocity = true;
                        }
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "paceGrip"), "outswing"))
                        {
                            if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x * 1f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                adjustedVelocity = true;
                            }
                        }
                    }
                }
                else
                {
                    // Spin right adds movementVel to x, or 0.75 × movementVel when cursorSide is
                    // not "right".
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "right"))
                    {
                        if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                        {
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel"));
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            else
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) * 0.75f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                            adjustedVelocity = true;
                            // When currBType is 7 or 9, the whole x is then scaled by 0.8. For
                            // example, x 1.0 plus movementVel 0.5 gives 1.5, then 1.2.
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBType"), 7) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBType"), 9))
                            {
                                ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                ballVelocity.x = ballVelocity.x * 0.8f;
                                (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                            }
                        }
                    }
                    else
                    {
                        // Spin left mirrors spin right: it subtracts 0.75 × movementVel on the
                        // right cursor side and the full movementVel otherwise. currBType 8 or 10
                        // then scales x by 0.8.
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "left"))
                        {
                            if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(cursorScript, "cursorSide"), "right"))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) * 0.75f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                else
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel"));
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                                adjustedVelocity = true;
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBType"), 8) || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "currBType"), 10))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.x = ballVelocity.x * 0.8f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                }
                            }
                        }
                        else
                        {
                            // Spin down takes movementVel / 1.3 from z and movementVel / 1.8 from
                            // y. For example, movementVel 0.9 lowers z by about 0.692 and y by
                            // 0.5.
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "down"))
                            {
                                if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                                {
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.z = ballVelocity.z - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) / 1.3f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                    ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                    ballVelocity.y = ballVelocity.y - RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) / 1.8f;
                                    (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                    adjustedVelocity = true;
                                }
                            }
                            else
                            {
                                // Spin up adds movementVel / 1.2 to z and movementVel / 1.8 to y,
                                // so its z change is larger than spin down's for the same
                                // movementVel.
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "spinDir"), "up"))
                                {
                                    if (RuntimeServices.EqualityOperator(adjustedVelocity, false))
                                    {
                                        ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                        ballVelocity.z = ballVelocity.z + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) / 1.2f;
                                        (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                        ballVelocity = (ballObj as GameObject).rigidbody.velocity;
                                        ballVelocity.y = ballVelocity.y + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "movementVel")) / 1.8f;
                                        (ballObj as GameObject).rigidbody.velocity = ballVelocity;
                                        adjustedVelocity = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // batHit is compared late-bound, and only values strictly between 0 and 5 enter this
            // block. doneBatVel makes the response run once per delivery.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(worldScript, "batHit"), 0)) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(worldScript, "batHit"), 5)))
            {
                if (doneBatVel == false)
                {
                    // batVelocity is scaled in place by (1 + batPowerbarScore). For example, 10
                    // with a score of 0.5 becomes 15. It is written back to worldScript, so
                    // running again would compound it; doneBatVel prevents that.
                    RuntimeServices.SetProperty(worldScript, "batVelocity", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batVelocity")) * (1f + RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batPowerbarScore"))));
                    // Sets ballState to 2 and lowers both bounciness values for the struck ball.
                    RuntimeServices.SetProperty(worldScript, "ballState", 2);
                    (ballObj as GameObject).collider.material.bouncyness = 0.405738f;
                    (groundObj as GameObject).collider.material.bouncyness = 0.4423f;
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batHit"), 0))
                    {
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "padHit"), "left") || RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "padHit"), "right"))
                        {
                            RuntimeServices.SetProperty(worldScript, "batVelocity", 5f);
                            RuntimeServices.SetProperty(worldScript, "batXang", 5f);
                            RuntimeServices.SetProperty(worldScript, "batQuad", 0);
                        }
                    }
                    doneBatVel = true;
                    // Mathf.Deg2Rad turns degrees into radians. For example,
                    // batVelocity 10 at batXang 30 gives viz 8.66 and viy 5.
                    RuntimeServices.SetProperty(worldScript, "viz", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batVelocity")) * Mathf.Cos(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batXang")) * Mathf.Deg2Rad));
                    RuntimeServices.SetProperty(worldScript, "viy", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batVelocity")) * Mathf.Sin(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batXang")) * Mathf.Deg2Rad));
                    // vix is viz × tan(batYang). For example, viz 8.66 with batYang 45 gives vix
                    // about 8.66, and batYang near 90 makes it very large.
                    RuntimeServices.SetProperty(worldScript, "vix", RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")) * Mathf.Tan(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "batYang")) * Mathf.Deg2Rad));
                    // batQuad chooses the signs. 1 flips x; 2 keeps both; 3 flips z; 4 flips x and
                    // z. Any other value leaves the physics velocity unchanged.
                    if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batQuad"), 1))
                    {
                        (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")) * -1f, RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")));
                    }
                    else
                    {
                        if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batQuad"), 2))
                        {
                            (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")));
                        }
                        else
                        {
                            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batQuad"), 3))
                            {
                                (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")) * -1f);
                            }
                            else
                            {
                                if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "batQuad"), 4))
                                {
                                    (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")) * -1f, RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz")) * -1f);
                                }
                            }
                        }
                    }
                }
            }
            // While hitHandle is true and the bat response has not run, this runs every step. It
            // sets velocity to 0.2 × (vix, viy, viz). For example, (1, 2, 10) becomes (0.2, 0.4,
            // 2).
            if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(worldScript, "hitHandle"), true) && doneBatVel == false)
            {
                (ballObj as GameObject).rigidbody.velocity = new Vector3(RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "vix")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viy")), RuntimeServices.UnboxSingle(UnityRuntimeServices.GetProperty(worldScript, "viz"))) * 0.2f;
            }
        }
    }

    /// <summary>
    /// Looks up the shared scripts by object name. AdminStuff and GroundColl must exist, or the
    /// lookups below give null.
    /// </summary>
    public virtual void Main()
    {
        // Must run before attachBallToHand and FixedUpdate, since both read worldScript,
        // cursorScript, groundObj or rpScript.
        adminObj = GameObject.Find("AdminStuff");
        worldScript = (adminObj as GameObject).GetComponent(typeof(WorldSettings));
        cursorScript = (adminObj as GameObject).GetComponent(typeof(BowlingCursor));
        groundObj = GameObject.Find("GroundColl");
        // ReadPlayers is taken from this object, unlike the other two scripts, which come from
        // AdminStuff.
        rpScript = GetComponent(typeof(ReadPlayers));
    }
}
