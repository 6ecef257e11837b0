/*
 * Tracks which trigger volumes this object's collider is inside by testing whether the other
 * object's name contains a prefix. It remembers the last planet, destination and origin names
 * entered. Each frame, Update shows or hides the origin and destination objects depending on
 * has_message, which is set outside these methods.
 */
using UnityEngine;

public class satelliteTriggers : MonoBehaviour
{
    Collider satelliteCol;
    [SerializeField]
    public GameObject[] origins;
    public GameObject[] destinations;
    public bool on_planet = false;
    public bool on_destination = false;
    public bool on_r_destination = false;
    public bool on_origin = false;
    public string which_planet = "In space!";
    public string which_destination = "No destination";
    public string which_origin = "No origin";
    public bool has_message = false;
    public int message_planet_id = 0;
    public string target_destination = "Destination_Earth_01";


    // Start is called before the first frame update
    public void Start()
    {
       
    }

    void OnTriggerEnter(Collider incoming){
        // The three checks are independent, so a name holding more than one prefix sets more than
        // one flag.
        if (incoming.gameObject.name.Contains("Planet_")){
            on_planet = true;
            which_planet = incoming.gameObject.name;
        }
        if (incoming.gameObject.name.Contains("Destination_")){
            on_destination = true;
            which_destination = incoming.gameObject.name;
        }
        if (incoming.gameObject.name.Contains("Origin_")){
            on_origin = true;
            which_origin = incoming.gameObject.name;
        }
    }

    /// <summary>
    /// Leaving a planet also clears on_destination. Leaving an origin changes nothing, so on_origin
    /// and which_origin keep their last values.
    /// </summary>
    void OnTriggerExit(Collider exiting){
        if (exiting.gameObject.name.Contains("Planet_")){
            on_planet = false;
            on_destination = false;
            which_planet = "None!";
        }
        if (exiting.gameObject.name.Contains("Destination_")){
            on_destination = false;
            which_destination = "None!";
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (has_message){
        for (int a = 0; a < destinations.Length; a++){
            Debug.Log(destinations[a].name);
            // This is an exact name match, unlike the Contains tests used for triggers.
            if (destinations[a].name != target_destination)
                destinations[a].SetActive(false);
        }
        for (int b = 0; b < origins.Length; b++){
            origins[b].SetActive(false);
        }
        }
        else{
            // When has_message is false, every origin and destination is enabled again each frame,
            // which undoes the hiding above.
            for (int c = 0; c < origins.Length; c++){
            origins[c].SetActive(true);
        }
            for (int d = 0; d < destinations.Length; d++){
            destinations[d].SetActive(true);
        }
        }
    }
}
