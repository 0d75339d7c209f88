/*
 * Empty component: its Update and Main methods do nothing.
 */
using UnityEngine;

[System.Serializable]
public class RotateCursor : MonoBehaviour {

public virtual void  Update (){
}

public virtual void Main () {}
}
