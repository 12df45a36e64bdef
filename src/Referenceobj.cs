using UnityEngine;

public class Referenceobj : MonoBehaviour
{
   GameObject rig;
   public void trunOff()
    {
        // Find only sees active objects, so an already hidden rig is skipped.
        if(GameObject.Find("CF2-UFE-HACK-4-Buttons-Rig(Clone)")!=null)
        {
            Debug.Log("done");
            rig = GameObject.Find("CF2-UFE-HACK-4-Buttons-Rig(Clone)");
            rig.SetActive(false);
        }
    }
   public void turnOn()
    {
        // Shows again the rig that trunOff hid, which Find could no longer see.
        if (rig != null)
            rig.SetActive(true);
    }
}
