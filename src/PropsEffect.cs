using UnityEngine;
using DG.Tweening;

public class PropsEffect : MonoBehaviour
{
    public void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "props")
        {
            // Pushes up and toward negative x, applied at the prop's own position.
            other.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(-3, 3, 0), other.gameObject.transform.position);
        }
    }
}
