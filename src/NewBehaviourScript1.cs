/*
 * Cycles through this object's children one at a time and stores the active child's position in
 * the Index preference. Start resets that position to 0 and activates the first child.
 */
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.SetInt("Index", 0);
        transform.GetChild(0).gameObject.SetActive(true);
    }

    void Update()
    {

    }

    public void NextCube()
    {

        int i = PlayerPrefs.GetInt("Index", 0);
        // Stops at the last child; with three children, index 2 is the end.
        if (i + 1 >= transform.childCount)
            return;

        transform.GetChild(i).gameObject.SetActive(false);
        transform.GetChild(++i).gameObject.SetActive(true);
        PlayerPrefs.SetInt("Index", i);
    }

    public void PreviousCube()
    {
        int i = PlayerPrefs.GetInt("Index", 0);
        if (i <= 0)
            return;


        transform.GetChild(i).gameObject.SetActive(false);
        transform.GetChild(--i).gameObject.SetActive(true);
        PlayerPrefs.SetInt("Index", i);


    }
}
