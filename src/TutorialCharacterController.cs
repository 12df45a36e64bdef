/*
 * Drives a tutorial fighter whose button handlers B1 to B4 fire Animator triggers. B4 also spawns
 * a projectile at the origin transform and moves it toward the Enemy-tagged object found at start.
 * Touching an Enemy plays a random hit reaction on it.
 */
using UnityEngine;

public class TutorialCharacterController : MonoBehaviour {

	Animator PlayerAnimController;
	GameObject Target;

	public GameObject projectile;
	public Transform proj_Origon;

	string[] reactions = new string[]{ "facehit", "chesthit", "foothit" };
	// Use this for initialization
	void Start () {

		PlayerAnimController = GetComponent<Animator> ();
		Target = GameObject.FindGameObjectWithTag("Enemy");


	}
	public void B1(){

		PlayerAnimController.SetTrigger ("Punch");
	}

	public void B2(){

		PlayerAnimController.SetTrigger ("LowKick");
	}

	public void B3(){

		PlayerAnimController.SetTrigger ("HighKick");
	}

	public void B4(){

		PlayerAnimController.SetTrigger ("Throw");
		GameObject go = (GameObject)Instantiate (projectile);
		go.transform.position= proj_Origon.transform.position;
		go.transform.Translate((Target.transform.position-go.transform.position)*5*Time.deltaTime);
	
	}

	public void OnCollisionEnter(Collision other){
		if(other.gameObject.tag=="Enemy"){
			// Integer Random.Range excludes its upper bound, so the index falls in 0 to 2 and any
			// reaction can be picked.
			other.gameObject.GetComponent<Animator> ().SetTrigger (reactions [Random.Range (0, reactions.Length)]);

		}

	}
}
