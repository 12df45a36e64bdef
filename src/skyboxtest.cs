/*
 * Swaps the scene's skybox to the assigned material when this object is clicked.
 */
using UnityEngine;

public class skyboxtest : MonoBehaviour {

	public Material skybox1;
	
	void OnMouseDown () {
      RenderSettings.skybox=skybox1;
	}
}
