/*
 * Defines Update and Main hooks whose bodies are empty, so the component does nothing.
 */
using UnityEngine;

[System.Serializable]
public class FollowBowler : MonoBehaviour
{
	public new virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
	
}
