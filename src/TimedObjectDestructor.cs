using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {
//Destroy this GameObject after a set time period - useful for particles etc
	
public float timeOut = 1.0f;
public bool detachChildren = false;

public virtual void  Awake (){
	// timeOut is read once here. Changing it after Awake does not change the delay.
	Invoke("DestroyNow", timeOut);
}

public virtual void  DestroyNow (){
	if (detachChildren) {
		// Detached children survive the destroy and stay in the scene.
		transform.DetachChildren();
	}
	DestroyObject(gameObject);
}
public virtual void Main () {}
}
