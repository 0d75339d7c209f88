using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Object = UnityEngine.Object;

[Serializable]
public class BowlFast : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// GetKeyDown is true only in the frame the key goes down, so it is read in Update, which
		// runs every frame; FixedUpdate may skip or repeat frames and miss the press.
		if (Input.GetKeyDown("b"))
			base.rigidbody.AddForce(0f, 0f, 1f);
	}

	public virtual void Main()
	{
	}
}
