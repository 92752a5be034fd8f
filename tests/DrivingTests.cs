/*
 * Each test reloads level 0 through Game.Load, holds the Vertical axis or leaves it at zero, and
 * advances fixed 1/60-second frames. It then checks poses or values to three or four decimals,
 * covering the car's travel and wheel turn, wheel-angle wrapping, camera targets, renderer easing
 * and a timed panel fade.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
    [Fact]
    public void VerticalAxisDrivesTheCarAndTurnsItsWheel()
    {
        Game.Load();
        CrossPlatformInput.SetAxis("Vertical", 1f);
        // 30 frames of 1/60 s make the half second that the expected values are built on.
        Game.Frames(30);

        // 10 units a second for half a second; 50 degrees a unit.
        Game.Near(new Vector3(0f, 0f, 5f), Level.Cars[0].transform.position);
        // The expected speed is per frame: 10 units a second times 1/60 s gives 1/6.
        Assert.Equal(1f / 6f, Level.Gui.car.velo, 4);
        // 5 units at 50 degrees a unit give 250 degrees about x.
        Game.Near(Quaternion.Euler(250f, 0f, 0f), Level.Cars[0].transform.FindChild("Wheel").localRotation);
    }

    [Fact]
    public void NoInputNoMovementAndTheWheelAngleWrapsAt360()
    {
        Game.Load();
        Game.Frames(10);
        Game.Near(Vector3.zero, Level.Cars[0].transform.position);
        Game.Near(Quaternion.identity, Level.Cars[0].transform.FindChild("Wheel").localRotation);

        CrossPlatformInput.SetAxis("Vertical", 1f);
        // 45 frames are 0.75 s, so 7.5 units, and 7.5 times 50 gives 375 degrees.
        Game.Frames(45);
        // 375 degrees wrap to 15; unwrapped, the same turn has every component negated.
        Game.Near(Quaternion.Euler(15f, 0f, 0f), Level.Cars[0].transform.FindChild("Wheel").localRotation);
    }

    [Fact]
    public void CameraTargetsFollowAndTurnWithTheCar()
    {
        Game.Load();
        Transform car = Level.Cars[0].transform;
        // A 90-degree roll about z tells world offsets from local ones, since the local offset (0,
        // 2, -6) would land at (-2, 0, -6).
        car.rotation = Quaternion.Euler(0f, 0f, 90f);
        CrossPlatformInput.SetAxis("Vertical", 1f);
        Game.Frames(3);

        // Offsets in world axes; each target takes the car's rotation and keeps it, frame after frame.
        Transform target = car.FindChild("CarCamTarget");
        Game.Near(car.position + new Vector3(0f, 2f, -6f), target.position);
        Game.Near(car.rotation, target.rotation);
        Game.Near(car.rotation, GameObject.Find("DummyCameraTarget").transform.rotation);
    }

    [Fact]
    public void VehicleRenderersEaseToTheirParent()
    {
        Game.Load();
        Transform body = Level.Cars[0].transform.FindChild("Body");
        Game.Frames(1);
        body.localPosition = new Vector3(0f, 1f, 0f);
        body.localRotation = Quaternion.Euler(0f, 30f, 0f);
        // Moving the parent after displacing the body checks that the body settles at the parent's
        // new pose, with its local offset and turn gone.
        Level.Cars[0].transform.position = new Vector3(3f, 0f, 0f);
        Game.Frames(120);
        Game.Near(new Vector3(3f, 0f, 0f), body.position);
        Game.Near(Level.Cars[0].transform.rotation, body.rotation);
    }

    [Fact]
    public void PanelFadesOverTheDuration()
    {
        Game.Load();
        UIPanel panel = Level.Panel.GetComponent<UIPanel>();
        TweenPanelAlpha.Begin(Level.Panel, 0.5f, 0f);
        // 15 frames are 0.25 s, half of the 0.5 s duration, so alpha sits halfway from 1 to 0.
        Game.Frames(15);
        Assert.Equal(0.5f, panel.alpha, 3);
        Game.Frames(15);
        Assert.Equal(0f, panel.alpha, 3);
        Assert.False(Level.Panel.GetComponent<TweenPanelAlpha>().enabled);
    }
}
