/*
 * Runs a timed tutorial over an array of guide objects, gated on the TutorialCompleted preference.
 * Start shows the first guide after one second. Closing it starts the second guide after six
 * seconds. Closing that one sets the completion flag three seconds later. A guide is shown only
 * while the flag reads 0, which is also what a missing key returns.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameplayUserGuide : MonoBehaviour {

    public GameObject[] guide;

	void Start () {
		StartCoroutine(GuideOne ());
	}
    public IEnumerator GuideOne() {

        yield return new WaitForSeconds(1);
            if (PlayerPrefs.GetInt("TutorialCompleted") == 0)
            {
                guide[0].SetActive(true);
            }
            else
            {
                guide[0].SetActive(false);
            }
        

    }
    public IEnumerator GuideTwo() {

        yield return new WaitForSeconds(6);
       
            if (PlayerPrefs.GetInt("TutorialCompleted") == 0)
            {
                guide[1].SetActive(true);
            }
            else
            {
                guide[1].SetActive(false);
            }
        

    }

    public IEnumerator GuideThree() {

        yield return new WaitForSeconds(5);
        
            if (PlayerPrefs.GetInt("TutorialCompleted") == 0)
            {
                guide[2].SetActive(true);
            }
            else
            {
                guide[2].SetActive(false);
            }
        

    }

    public IEnumerator CloseTutorial() {

        yield return new WaitForSeconds(3);
        PlayerPrefs.SetInt("TutorialCompleted",1);

    }
	


    /// <summary>
    /// Button handler that hides the first guide and starts the second timed step.
    /// </summary>
    public void GuidOneClose() {

        guide[0].SetActive(false);
        StartCoroutine(GuideTwo());

    }
    /// <summary>
    /// The array needs at least two entries for this chain to run.
    /// </summary>
    public void GuidTwoClose() {

        guide[1].SetActive(false);
        StartCoroutine(CloseTutorial());
    }

	
}
