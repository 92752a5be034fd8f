using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChoiceTests
{
    /// <summary>
    /// Both finish subscribers run in the order added, then the cancel subscriber, which gets no
    /// text.
    /// </summary>
    [Fact]
    public void AlertAnswersReachTheirSubscribers()
    {
        Game.Load();
        List<string> answers = new List<string>();
        NativeAlertListener.OnFinish first = text => answers.Add("first " + text);
        NativeAlertListener.OnFinish second = text => answers.Add("second " + text);
        NativeAlertListener.OnCancel cancel = () => answers.Add("cancel");
        NativeAlertListener.onFinish += first;
        NativeAlertListener.onFinish += second;
        NativeAlertListener.onCancel += cancel;
        // The events are static, so the handlers are removed even on failure, keeping them out of
        // later tests.
        try
        {
            Level.Listener.gameObject.SendMessage("OnFinishEvent", "OK");
            Level.Listener.gameObject.SendMessage("OnCancelEvent", "closed");
        }
        finally
        {
            NativeAlertListener.onFinish -= first;
            NativeAlertListener.onFinish -= second;
            NativeAlertListener.onCancel -= cancel;
        }
        Assert.Equal(new[] { "first OK", "second OK", "cancel" }, answers);
    }

    /// <summary>
    /// With the only handler removed there are no subscribers; sending must neither call it nor
    /// throw.
    /// </summary>
    [Fact]
    public void AlertAnswerWithNoSubscriberOrARemovedOneIsDropped()
    {
        Game.Load();
        int calls = 0;
        NativeAlertListener.OnFinish handler = text => calls++;
        NativeAlertListener.onFinish += handler;
        NativeAlertListener.onFinish -= handler;
        Level.Listener.gameObject.SendMessage("OnFinishEvent", "OK");
        Level.Listener.gameObject.SendMessage("OnCancelEvent", "closed");
        Assert.Equal(0, calls);
    }

    /// <summary>
    /// With no saved choice Car01 is active, and the GUI, its camera target and both interior
    /// targets point at it.
    /// </summary>
    [Fact]
    public void CarChoiceDefaultsToCar01AndTheButtonSavesTheNextAfterReload()
    {
        Game.Load();
        Assert.Equal(new[] { true, false, false, false, false, false, false }, Array.ConvertAll(Level.Cars, car => car.activeSelf));
        Assert.Same(Level.Cars[0].GetComponent<TransformCarController>(), Level.Gui.car);
        Assert.Same(Level.Cars[0], Level.Cars[0].transform.GetComponentInChildren<CarCamTarget>().car);
        Assert.Same(Level.Cars[0], GameObject.Find("DummyCameraTarget").GetComponent<CarCamInteriorTarget>().car);
        Assert.Same(Level.Cars[0], GameObject.Find("DummyCameraTarget2").GetComponent<CarCamInteriorTarget>().car);

        // The press saves the choice as two digits and moves every pointer to Car02.
        Game.Press("ChangeCar");

        Assert.Equal("02", PlayerPrefs.GetString("SelectedCar"));
        Assert.Equal("Car02", Game.ActiveCar().name);
        Assert.Same(Level.Cars[1].GetComponent<TransformCarController>(), Level.Gui.car);
        Assert.Same(Level.Cars[1], Level.Cars[1].transform.GetComponentInChildren<CarCamTarget>().car);
        Assert.Same(Level.Cars[1], GameObject.Find("DummyCameraTarget").GetComponent<CarCamInteriorTarget>().car);
    }

    /// <summary>
    /// The button cycles Car01 to Car04, wrapping 04 to 01; a saved 06 stays put on a press.
    /// </summary>
    [Fact]
    public void CarButtonCyclesTheFirstFourAndKeepsALaterCar()
    {
        Game.Load();
        // Saved before the reload so the load reads it.
        PlayerPrefs.SetString("SelectedCar", "04");
        Application.LoadLevel(0);
        Assert.Equal("Car04", Game.ActiveCar().name);
        Game.Press("ChangeCar");
        Assert.Equal("Car01", Game.ActiveCar().name);

        PlayerPrefs.SetString("SelectedCar", "06");
        Application.LoadLevel(0);
        Assert.Equal("Car06", Game.ActiveCar().name);
        Game.Press("ChangeCar");
        Assert.Equal("Car06", Game.ActiveCar().name);
    }

    /// <summary>
    /// Tilt is the default; a press saves "isAnalog" and a second press goes back.
    /// </summary>
    [Fact]
    public void ControlDefaultsToTiltAndTheButtonToggles()
    {
        Game.Load();
        Assert.True(Level.Ctrls[0].activeSelf);
        Assert.False(Level.Ctrls[1].activeSelf);

        Game.Press("ChangeCtrls");
        Assert.Equal("isAnalog", PlayerPrefs.GetString("Controller"));
        Assert.False(Level.Ctrls[0].activeSelf);
        Assert.True(Level.Ctrls[1].activeSelf);

        Game.Press("ChangeCtrls");
        Assert.True(Level.Ctrls[0].activeSelf);
    }

    /// <summary>
    /// Environment 01 comes with the night skybox; the button cycles 01, 02, 03 and back, with 02
    /// showing another skybox.
    /// </summary>
    [Fact]
    public void EnvironmentDefaultsTo01AtNightAndTheButtonCycles()
    {
        Game.Load();
        Assert.Equal(new[] { true, false, false }, Array.ConvertAll(Level.Envs, env => env.activeSelf));
        Assert.Equal("NightSkybox", RenderSettings.skybox.name);

        Game.Press("ChangeEnv");
        Assert.Equal("02", PlayerPrefs.GetString("SelectedEnv"));
        Assert.Equal(new[] { false, true, false }, Array.ConvertAll(Level.Envs, env => env.activeSelf));
        Assert.NotEqual("NightSkybox", RenderSettings.skybox.name);

        Game.Press("ChangeEnv");
        Game.Press("ChangeEnv");
        Assert.True(Level.Envs[0].activeSelf);
        Assert.Equal("NightSkybox", RenderSettings.skybox.name);
    }

    [Fact]
    public void GarageShowsOnlyTheSelectedCar()
    {
        Game.Load();
        Assert.False(Level.Garage.cars[0].activeSelf);
        Assert.True(Level.Garage.cars[1].activeSelf);
    }

    /// <summary>
    /// Level 1 holds only Car01 but selects "03", so its load fails with a NullReferenceException.
    /// </summary>
    [Fact]
    public void GarageWithNoChildForTheSelectedCarThrows()
    {
        Application.RegisterLevel(1, "Garage", () =>
        {
            GameObject garage = new GameObject("Garage");
            GameObject car = new GameObject("Car01");
            car.transform.parent = garage.transform;
            CarSelector selector = garage.AddComponent<CarSelector>();
            selector.cars = new[] { car };
            selector.selectedCar = "03";
        });
        Assert.Throws<NullReferenceException>(() => Application.LoadLevel(1));
    }
}
