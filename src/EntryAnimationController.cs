/*
 * Caches this object's AudioSource each time the component is enabled.
 */
using UnityEngine;

public class EntryAnimationController : MonoBehaviour {

	public AudioClip  audClip;
	AudioSource audSource;
	public float speed = 5f;


	void OnEnable () {
		audSource = GetComponent<AudioSource> ();
	}

}
