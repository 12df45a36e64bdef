/*
 * Pages through twelve character objects, showing the selected one and saving its index and a
 * derived price to preferences.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyCharactors : MonoBehaviour
{

    public int CharacterIndex;
    public List<GameObject> weaponsList = new List<GameObject>();

    public void NextMyNewCharacter()
    {
        // The index stays within 0 to 11, so the list needs at least twelve entries here and in
        // Start.
        if (CharacterIndex + 1 < 12)
        {

            Debug.Log("NewNext" + CharacterIndex);
            weaponsList[CharacterIndex].SetActive(false);
            CharacterIndex++;

            PlayerPrefs.SetInt("DisIndex", CharacterIndex);
            // The price is 300 per index step; for example, index 3 gives 900.
            int p = CharacterIndex * 300;
            PlayerPrefs.SetInt("Price", p);
        }


    }
    public void PreviousMyNewCharacter()
    {
        if (CharacterIndex > 0)
        {
            Debug.Log("NewBAck" + CharacterIndex);
            weaponsList[CharacterIndex].SetActive(false);
            CharacterIndex--;

            PlayerPrefs.SetInt("DisIndex", CharacterIndex);
            int p = CharacterIndex * 300;
            PlayerPrefs.SetInt("Price", p);
        }


    }

    void Start()
    {
        for (int i = 0; i < 12; i++)
        {
            weaponsList[i].SetActive(false);
        }
        weaponsList[0].SetActive(true);
    }

    void Update()
    {
        // Next and Previous only hide the outgoing entry, and this call shows the current one, so
        // a new choice appears on the following frame.
        weaponsList[CharacterIndex].SetActive(true);
    }

}
