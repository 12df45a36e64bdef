using UnityEngine;
using DG.Tweening;

public class PropsEffect : MonoBehaviour
{
    public void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "props")
        {
            // Pushes up and toward negative x, applied at world point (-1,0,0).
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(-3, 3, 0), Vector3.left);
        }
    }
}
