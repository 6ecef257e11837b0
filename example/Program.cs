// Plays the engine's part: builds the scene, then runs README.md's commands.
using System;
using System.Linq;
using UnityEngine;

var satellite = new GameObject("Satellite");
var body = satellite.AddComponent<Rigidbody>();
var triggers = satellite.AddComponent<satelliteTriggers>();
// The marker names follow the Origin_ and Destination_ patterns, and these two arrays are what the
// status line below lists as shown.
triggers.origins = new[] { new GameObject("Origin_Mars_01"), new GameObject("Origin_Venus_01") };
triggers.destinations = new[] { new GameObject("Destination_Earth_01"), new GameObject("Destination_Moon_01") };
var stars = new GameObject("Stars");
stars.AddComponent<starFollow>().satellite = satellite;
var ui = new GameObject("UI");
ui.AddComponent<UI_Follow>().satellite = satellite;
var starSystem = new GameObject("StarSystem");
starSystem.AddComponent<slowSpaceMove>();
var exhaust = new GameObject("Exhaust");
var particles = exhaust.AddComponent<ParticleSystem>();
exhaust.AddComponent<velToEm>().satellite = satellite;
// SendMessage reaches the objects in this order every frame, and each object gets Start once
// before any command is read.
var scene = new[] { satellite, stars, ui, starSystem, exhaust };
foreach (var gameObject in scene)
    gameObject.SendMessage("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
    var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A fly command needs exactly five words that all parse, or it falls through to Unknown
    // command; for example, fly 1 0 0 50 runs 50 frames of 0.02 and moves the satellite one unit
    // along x.
    if (word.Length == 5 && word[0] == "fly" && float.TryParse(word[1], out var vx) && float.TryParse(word[2], out var vy)
        && float.TryParse(word[3], out var vz) && int.TryParse(word[4], out var frames))
    {
        body.velocity = new Vector3(vx, vy, vz);
        for (int frame = 0; frame < frames; frame++)
        {
            // The stub Rigidbody moves nothing, so position is stepped here by velocity times
            // deltaTime, before the scripts run, so they see this frame's position.
            satellite.transform.position += body.velocity * Time.deltaTime;
            // Within each frame, every object gets FixedUpdate before any object gets Update.
            foreach (var message in new[] { "FixedUpdate", "Update" })
                foreach (var gameObject in scene)
                    gameObject.SendMessage(message);
        }
    }
    else if (word.Length == 2 && (word[0] == "enter" || word[0] == "exit"))
        satellite.SendMessage(word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", new GameObject(word[1]).AddComponent<Collider>());
    else if (word.Length is 1 or 2 && word[0] == "message")
    {
        // A message command with a target sets that target and raises has_message; a bare message
        // clears has_message and keeps the old target.
        triggers.has_message = word.Length == 2;
        if (triggers.has_message)
            triggers.target_destination = word[1];
        // Only the satellite gets Update, so marker visibility refreshes without stepping a frame.
        satellite.SendMessage("Update");
    }
    else
    {
        Console.WriteLine($"Unknown command: {line}");
        continue;
    }
    // Active markers by name, origins before destinations.
    var shown = triggers.origins.Concat(triggers.destinations).Where(marker => marker.activeSelf).Select(marker => marker.name);
    Console.WriteLine($"satellite {satellite.transform.position} stars {stars.transform.position} UI {ui.transform.position}"
        + $" turn {starSystem.transform.eulerAngles.z:F4} rate {particles.emission.rate:F2}");
    Console.WriteLine($"  {triggers.which_planet} {triggers.on_planet}, {triggers.which_destination} {triggers.on_destination},"
        + $" {triggers.which_origin} {triggers.on_origin}, message {triggers.has_message}; shown: {string.Join(" ", shown)}");
}
