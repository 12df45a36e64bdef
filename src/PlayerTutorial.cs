/*
 * Shows the tutorial panel at start only when the TutorialCompleted preference is 0 or unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerTutorial : MonoBehaviour {
    public GameObject tutorialPanel;

	void Start () {
       
        if (PlayerPrefs.GetInt("TutorialCompleted") == 0)
        {
            tutorialPanel.SetActive(true);
        }
        else
        {
            tutorialPanel.SetActive(false);
        }

	}
}
