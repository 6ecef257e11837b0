using UnityEngine;

public class velToEm : MonoBehaviour
{
    public GameObject satellite;
    private Rigidbody satRigid;
    private ParticleSystem particleSystem;
    ParticleSystem.EmissionModule emissionModule;
    public float emitter_mod = 3;
    // Start is called before the first frame update
    void Start()
    {
        satRigid = satellite.GetComponent<Rigidbody>();
        particleSystem = GetComponent<ParticleSystem>();
        // The module refers to the live emitter, so setting its rate later changes the particle
        // system directly.
        emissionModule = particleSystem.emission;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: speed 5 with emitter_mod 3 gives a rate of 15; a stationary satellite emits
        // nothing.
        emissionModule.rate = satRigid.velocity.magnitude * emitter_mod;
    }
}
