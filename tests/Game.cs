using UnityEngine;
using Xunit;

// The engine's state is one for the run, as in the game, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads level 0 as the example builds it, with nothing saved and no input.</summary>
static class Game
{
    public static void Load()
    {
        PlayerPrefs.DeleteAll();
        CrossPlatformInput.SetAxis("Vertical", 0f);
        Level.Register();
        Application.LoadLevel(0);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Application.RunFrame(1f / 60f);
    }

    public static void Press(string button)
    {
        CrossPlatformInput.PressButton(button);
        Frames(1);
    }

    public static GameObject ActiveCar()
    {
        return System.Array.Find(Level.Cars, car => car.activeSelf);
    }

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    public static void Near(Quaternion expected, Quaternion actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
        Assert.Equal(expected.w, actual.w, 3);
    }
}
