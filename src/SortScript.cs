using UnityEngine;

public class SortScript : MonoBehaviour
{
    public Canvas cv;
    // Start is called before the first frame update
    void Start()
    {
        // Canvases with a lower sortingOrder draw beneath this one.
        cv.sortingOrder = 100;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
