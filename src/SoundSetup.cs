using UnityEngine;

[System.Serializable]
public class SoundSetup : MonoBehaviour {
/*
 To have multiple hitsound variations, export a prefab of the sound and rename it Sound1, Sound2 etc (so for a total of 5 use Sound1...Sound5).

*/


public AudioClip batSound1;
/// <summary>
/// Clips are set in the inspector. Any left unassigned stay null.
/// </summary>
public AudioClip batSound2;
public AudioClip batSound3;
public AudioClip batSound4;
public AudioClip batSound5;

public AudioClip hitWicket1;
public AudioClip hitWicket2;
public AudioClip hitPad;
public AudioClip ballBounce;
public AudioClip bowlerShuffle1;
public AudioClip bowlerShuffle2;


/// <summary>
/// Arrays hold bat-hit variations. They may be empty if nothing is assigned.
/// </summary>
public AudioClip[] batHitArr1;
public AudioClip[] batHitArr2;


public virtual void Main () {}
}
