using UnityEngine;

[System.Serializable]
public class FollowBall : MonoBehaviour
{
	public  bool 	doneStroke;
	
	public new virtual void LateUpdate ()
	{
		int i = 0;
		// Zeroes the x and z quaternion components of body and transform every frame so the ball
		// keeps only its yaw and never tilts.
		Quaternion bodyRotation = rigidbody.rotation;
		bodyRotation.x = i;
		rigidbody.rotation = bodyRotation;
		int j = 0;
		bodyRotation = rigidbody.rotation;
		bodyRotation.z = j;
		rigidbody.rotation = bodyRotation;
		int k = 0;
		Quaternion transformRotation = transform.rotation;
		transformRotation.z = k;
		transform.rotation = transformRotation;
		int l = 0;
		transformRotation = transform.rotation;
		transformRotation.x = l;
		transform.rotation = transformRotation;
		// Pressing M freezes the ball; nothing here clears isKinematic again.
		if ( Input.GetKeyDown("m") ) {
			rigidbody.isKinematic = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
