using UnityEngine;

public class slowSpaceMove : MonoBehaviour
{
    private Transform starSystemTransform;
    public float rotationSpeed = 0.1f;
    public float totalRotation = 0;
    public float time = 0;
    // Start is called before the first frame update
    void Start()
    {
        starSystemTransform = GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // Holds only this frame's step in degrees, e.g. 1/60 s at speed 0.1 gives about 0.0017
        // degrees.
        totalRotation = Time.deltaTime * rotationSpeed;
        starSystemTransform.Rotate(0, 0, totalRotation);
        time = Time.deltaTime;
    }
}
