/*
 * Turns this object toward a target each late frame, easing with a slerp or snapping with LookAt,
 * and freezes any rigidbody rotation at start so physics does not turn it.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public  Transform 	target;
	public  float 	damping = 6.0f;
	public  bool 	smooth = true;
	
	public new virtual void LateUpdate ()
	{
		if ( target ) {
			if ( smooth ) {
				Quaternion rotation = Quaternion.LookRotation( target.position - transform.position );
				// Damping 6 at 0.02 s gives t 0.12.
				transform.rotation = Quaternion.Slerp( transform.rotation , rotation , Time.deltaTime * damping );
			}
			else {
				transform.LookAt( target );
			}
		}
	}
	
	public new virtual void Start ()
	{
		if ( rigidbody ) {
			rigidbody.freezeRotation = true;
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
