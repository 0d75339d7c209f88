/*
 * Moves the attached CharacterController along its own forward axis while the CamZoom button is
 * held, at the CamZoom axis value times speed.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour
{
    public float speed = 12f;

    private Vector3 moveDirection = Vector3.zero;

    public virtual void LateUpdate()
    {
        if (!Input.GetButton("CamZoom"))
        {
            return;
        }

        Vector3 vector = new Vector3(0f, 0f, Input.GetAxis("CamZoom"));
        moveDirection = transform.TransformDirection(vector);
        moveDirection = moveDirection * speed;
        CharacterController characterController = (CharacterController)GetComponent(typeof(CharacterController));
        // Scaling by Time.deltaTime makes speed per second: axis 1 and speed 12 at 0.02 s per
        // frame move 0.24 units.
        characterController.Move(moveDirection * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
