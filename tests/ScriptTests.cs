/*
 * Drives each game script through the stub engine's SendMessage, without a frame loop, and checks
 * the numbers that one call or a few produce. Each test builds its own objects, and all of them
 * depend on the stub's fixed deltaTime of 0.02. The tests cover following by a fixed fraction,
 * turning per frame, exhaust rate from speed, zone flags from collider names, and hiding markers
 * while a message is carried.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// The nested initializer sets position on the Transform that the constructor already made,
    /// because transform has no setter.
    /// </summary>
    static GameObject Satellite(float x, float y, float z) => new GameObject("Satellite") { transform = { position = new Vector3(x, y, z) } };

    [Fact]
    public void UiFollowClosesTenPercentOfTheGapEachStep()
    {
        var ui = new GameObject("UI");
        ui.AddComponent<UI_Follow>().satellite = Satellite(10, 20, 30);
        ui.SendMessage("FixedUpdate");
        // One step from the origin, ten percent of the way to (10, 20, 30), lands on (1, 2, 3).
        Assert.Equal(new Vector3(1, 2, 3), ui.transform.position);
    }

    [Fact]
    public void StarFollowClosesOnePercentOfTheGapToAPointThirtyBeyondTheSatellite()
    {
        var stars = new GameObject("Stars");
        stars.AddComponent<starFollow>().satellite = Satellite(100, 0, 70);
        stars.SendMessage("FixedUpdate");
        // One percent of the way from the origin to (100, 0, 100), which is the satellite with 30
        // added to z, gives (1, 0, 1).
        Assert.Equal(new Vector3(1, 0, 1), stars.transform.position);
    }

    [Fact]
    public void SlowSpaceMoveTurnsAboutZByEachFramesStep()
    {
        var move = new GameObject("StarSystem").AddComponent<slowSpaceMove>();
        move.rotationSpeed = 50;
        move.gameObject.SendMessage("Start");
        move.gameObject.SendMessage("Update");
        move.gameObject.SendMessage("Update");
        // At speed 50 and a step of 0.02, each Update adds 1 to z, so two Updates give 2;
        // totalRotation is expected to read 1.
        Assert.Equal(new Vector3(0, 0, 2), move.transform.eulerAngles);
        Assert.Equal(1, move.totalRotation);
    }

    [Fact]
    public void EmissionRateIsSpeedTimesEmitterMod()
    {
        var body = new GameObject("Satellite").AddComponent<Rigidbody>();
        var exhaust = new GameObject("Exhaust");
        var particles = exhaust.AddComponent<ParticleSystem>();
        exhaust.AddComponent<velToEm>().satellite = body.gameObject;
        exhaust.SendMessage("Start");
        body.velocity = new Vector3(3, 4, 0);
        exhaust.SendMessage("Update");
        // Velocity (3, 4, 0) has magnitude 5, so a rate of 15 means the mod in effect is 3.
        Assert.Equal(15, particles.emission.rate);
        body.velocity = new Vector3(0, 0, 0);
        exhaust.SendMessage("Update");
        Assert.Equal(0, particles.emission.rate);
    }

    [Fact]
    public void ZonesSetTheirFlagAndNameAndLeavingAPlanetClearsPlanetAndDestination()
    {
        var triggers = new GameObject("Satellite").AddComponent<satelliteTriggers>();
        void Send(string message, string zone) => triggers.gameObject.SendMessage(message, new GameObject(zone).AddComponent<Collider>());
        Send("OnTriggerEnter", "Asteroid_01");
        Assert.False(triggers.on_planet || triggers.on_destination || triggers.on_origin);
        foreach (var zone in new[] { "Planet_Earth", "Destination_Earth_01", "Origin_Mars_01" })
            Send("OnTriggerEnter", zone);
        Assert.True(triggers.on_planet && triggers.on_destination && triggers.on_origin);
        Assert.Equal(("Planet_Earth", "Destination_Earth_01", "Origin_Mars_01"), (triggers.which_planet, triggers.which_destination, triggers.which_origin));
        Send("OnTriggerExit", "Planet_Earth");
        // Leaving the planet also clears on_destination; on_origin is not checked here.
        Assert.False(triggers.on_planet || triggers.on_destination);
    }

    [Fact]
    public void CarryingAMessageHidesEveryMarkerButTheExactTarget()
    {
        var triggers = new GameObject("Satellite").AddComponent<satelliteTriggers>();
        var markers = new[] { new GameObject("Origin_Mars_01"), new GameObject("Destination_Earth_01"), new GameObject("Destination_Earth_01b") };
        triggers.origins = markers[..1];
        triggers.destinations = markers[1..];
        triggers.has_message = true;
        triggers.gameObject.SendMessage("Update");
        // target_destination is never set here, so this test relies on the component's starting
        // value; the hidden 01b marker shows that the whole name must match.
        Assert.Equal(new[] { false, true, false }, markers.Select(m => m.activeSelf));
        triggers.has_message = false;
        triggers.gameObject.SendMessage("Update");
        Assert.All(markers, m => Assert.True(m.activeSelf));
    }
}
