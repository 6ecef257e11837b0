using UnityEngine;

public class UI_Follow : MonoBehaviour
{
    public GameObject satellite;
    public Transform trans;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        trans = satellite.transform;
        // Closes 10% of the gap each physics step, so the UI trails more tightly than the stars.
        transform.position = Vector3.Lerp(transform.position, trans.position, 0.1f);
    }
}
