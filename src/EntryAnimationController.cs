using UnityEngine;

public class EntryAnimationController : MonoBehaviour {

	public AudioClip  audClip;
	AudioSource AdSource;
	public float speed = 5f;


	/// <summary>
	/// Fetches the AudioSource again each time the object is enabled.
	/// </summary>
	void OnEnable () {
		AdSource = GetComponent<AudioSource> ();
	}

}
