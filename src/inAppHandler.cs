/*
 * Toggles GameObjects to switch between the character-selection and store panels, and between the
 * main menu and mode selection. Start finds the scene's IAPManager, shows the saved coin count,
 * and hides the remove-ads button when that flag is 1. Purchase buttons forward to IAPManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;




public class inAppHandler : MonoBehaviour {


	public GameObject chSelection;
	public GameObject mainmenu;
	public GameObject ModeSelection;
	public GameObject inapp;
	public Text coinst;
	private IAPManager iap;
	public GameObject addbutton;


	// Use this for initialization
	void Start () {
		 // If no IAPManager is in the scene, iap stays null and every purchase handler throws.
		 iap = FindObjectOfType<IAPManager> ();

		int coins = PlayerPrefs.GetInt ("Coins");
		coinst.text = coins.ToString();

		chSelection.SetActive (true);
		inapp.SetActive (false);

		if (PlayerPrefs.GetInt ("RemoveAds") == 1) {
			addbutton.gameObject.SetActive (false);
		}


	}
	
    void ShowIconsWithWait()
    {
     
    }
    public void inAppfun()
    {
        
        chSelection.SetActive(false);
        inapp.SetActive(true);
    }

	public void back()
	{
		chSelection.SetActive(true);
		inapp.SetActive(false);
	}

	public void removeadd()
	{
		iap.BuyRemoveAds ();

		// The button hides only if BuyRemoveAds has already stored RemoveAds as 1 by the time it
		// returns.
		if (PlayerPrefs.GetInt ("RemoveAds") == 1) {
			addbutton.gameObject.SetActive (false);
		}
	}


	public  void OnPlayClick()
	{
		mainmenu.SetActive (false);
		ModeSelection.SetActive (true);

	}

	public void OnCrossClick()
	{
		mainmenu.SetActive (true);
		ModeSelection.SetActive (false);
	}
		
	public void Add_200_Coins()
	{
		iap.Buy200Coins ();
	}
	public void Add_500_Coins()
	{
		iap.Buy500Coins ();
	}
	public void Add_1000_Coins()
	{
		iap.Buy1000Coins ();
	}
	public void Add_2000_Coins()
	{
		iap.Buy2000Coins ();
	}
	public void Add_5000_Coins()
	{
		iap.Buy5000Coins ();
	}


}
