/*
 * Component whose Start, FixedUpdate and Main methods are all empty.
 */
using UnityEngine;

[System.Serializable]
public class StumpsCOM : MonoBehaviour {

public virtual void  Start (){
}

public virtual void  FixedUpdate (){

}
public virtual void Main () {}
}
