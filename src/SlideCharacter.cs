/*
 * Empty MonoBehaviour; its Start and Update methods contain no code.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlideCharacter : MonoBehaviour
{

	void Start ()
	{
	}
	void Update ()
	{
	}
}
