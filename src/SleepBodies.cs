/*
 * Puts the attached rigidbody to sleep on Awake, so it starts at rest.
 */
using UnityEngine;

[System.Serializable]
public class SleepBodies : MonoBehaviour {
public virtual void  Awake (){
	rigidbody.Sleep();
}
public virtual void Main () {}
}
