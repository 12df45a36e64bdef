using UnityEngine;

public class Referenceobj : MonoBehaviour
{
   public void trunOff()
    {
        // Find only sees active objects, so an already hidden rig is skipped.
        if(GameObject.Find("CF2-UFE-HACK-4-Buttons-Rig(Clone)")!=null)
        {
            Debug.Log("done");
            GameObject.Find("CF2-UFE-HACK-4-Buttons-Rig(Clone)").SetActive(false);
        }
    }
   public void turnOn()
    {
    }
}
