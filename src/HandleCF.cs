/*
 * Looks for the object tagged cf2 every frame until it exists, then deactivates it once per enable
 * cycle; OnDisable clears the flag so that re-enabling hides it again.
 */
using UnityEngine;

public class HandleCF : MonoBehaviour {

	public GameObject CF;

    bool calHide = true;

    void Start()
    {
       CF = GameObject.FindGameObjectWithTag("cf2");
    }
	void Update () {

        if(CF==null)
		 CF = GameObject.FindGameObjectWithTag("cf2");

        if (CF != null && calHide)
        {
            Hide();
        }
	}

    void Hide() {

        CF.SetActive(false);
        calHide = false;

    }

    void OnDisable() {
        calHide = true;
    }
}
