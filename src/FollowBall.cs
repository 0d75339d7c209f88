/*
 * Each late frame, zeroes the x and z quaternion components of both the rigidbody and the
 * transform rotation, leaving only y and w, and pressing M makes the body kinematic so physics
 * stops moving it.
 */
using UnityEngine;

[System.Serializable]
public class FollowBall : MonoBehaviour
{
	public  bool 	doneStroke;
	
	public new virtual void LateUpdate ()
	{
		Quaternion bodyRotation = rigidbody.rotation;
		bodyRotation.x = 0;
		rigidbody.rotation = bodyRotation;
		bodyRotation = rigidbody.rotation;
		bodyRotation.z = 0;
		rigidbody.rotation = bodyRotation;
		Quaternion transformRotation = transform.rotation;
		transformRotation.z = 0;
		transform.rotation = transformRotation;
		transformRotation = transform.rotation;
		transformRotation.x = 0;
		transform.rotation = transformRotation;
		// GetKeyDown is true only on the frame the key goes down.
		if ( Input.GetKeyDown("m") ) {
			rigidbody.isKinematic = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
