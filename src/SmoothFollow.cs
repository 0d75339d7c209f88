/*
 * Each late frame, places this object a set distance behind a target and a set height above it,
 * easing its yaw and height toward the target's, then aims it at the target.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public  Transform 	target;
	public  float 	distance = 10.0f;
	public  float 	height = 5.0f;
	public  float 	heightDamping = 2.0f;
	public  float 	rotationDamping = 3.0f;
	
	public new virtual void LateUpdate ()
	{
		if ( !target ) {
			return ;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// With rotationDamping 3 at 0.02 s per frame, t is 0.06, so 6% of the yaw gap closes each
		// frame; LerpAngle takes the shorter way around 360 degrees.
		currentRotationAngle = Mathf.LerpAngle( currentRotationAngle , wantedRotationAngle , rotationDamping * Time.deltaTime );
		currentHeight = Mathf.Lerp( currentHeight , wantedHeight , heightDamping * Time.deltaTime );
		Quaternion currentRotation = Quaternion.Euler( 0 , currentRotationAngle , 0 );
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt( target );
	}
	
	public virtual void Main ()
	{
	}
	
}
