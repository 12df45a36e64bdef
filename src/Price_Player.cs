using UnityEngine;
using UnityEngine.UI;

public class Price_Player : MonoBehaviour {
	Text price;
	
	void Start () {
	price =GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Reads every frame and shows 1 until a price is saved.
		int i= PlayerPrefs.GetInt ("Price",1);
		price.text = i.ToString();
	}
}
