/*
 * Spins this object about its Z axis at 100 degrees per second.
 */
using UnityEngine;

public class roatation : MonoBehaviour
{
    int Speed = 10;
	void Start () {
	
	}
	

	void Update () {
        transform.Rotate(0, 0, 10 * Speed * Time.deltaTime);
	}
}
