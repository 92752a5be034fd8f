using UnityEngine;

/// <summary>
/// Level 0 as its scene would hold it: the objects the scripts look up or are wired to, fields set before
/// they wake. Each load builds it anew and points these fields at the new objects.
/// </summary>
public static class Level
{
    public static GameObject[] Cars, Ctrls, Envs;
    public static CarGUI Gui;
    public static InApp Shop;
    public static NativeAlertListener Listener;
    public static CarSelector Garage;
    public static GameObject Panel;

    /// <summary>
    /// Build runs on every load of level 0, so after each load the static fields refer to the
    /// newest objects.
    /// </summary>
    public static void Register()
    {
        Application.RegisterLevel(0, "Game", Build);
    }

    static GameObject Make(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    static GameObject[] MakeAll(params string[] names)
    {
        return System.Array.ConvertAll(names, name => new GameObject(name));
    }

    static T With<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void Build()
    {
        // Starts as day; with environment 01 the tests see the night material after load, which
        // ChangeEnv sets.
        RenderSettings.skybox = new Material { name = "DaySkybox" };
        // The tests find the Store by this name, so the name must stay.
        With<Store>("DoNotEdit");

        Shop = With<InApp>("Shop");
        Shop.l1 = With<UILabel>("Coins1");
        Shop.l2 = With<UILabel>("Coins2");
        Shop.l3 = With<UILabel>("Coins3");
        Shop.AdsBt = With<UIButton>("AdsButton");
        Shop.multiplierBt = With<UIButton>("MultiplierButton");
        // Its own UIPanel lets the multiplier button fade; a shop test reads that panel's alpha.
        Shop.multiplierBt.gameObject.AddComponent<UIPanel>();

        Listener = With<NativeAlertListener>("NativeAlertListener");

        Cars = new GameObject[7];
        CarCamTarget[] camTargets = new CarCamTarget[7];
        for (int i = 0; i < 7; i++)
        {
            // Names run Car01 to Car07; the saved choice uses the two digits, as "02" for Car02.
            Cars[i] = new GameObject("Car0" + (i + 1));
            // Car i stands at 5i along x, e.g. Car03 at (10, 0, 0).
            Cars[i].transform.position = new Vector3(i * 5f, 0f, 0f);
            TransformCarController controller = Cars[i].AddComponent<TransformCarController>();
            Make("Wheel", Cars[i].transform).AddComponent<CarWheel>().car = controller;
            Make("Body", Cars[i].transform).AddComponent<VehicleRenderers>();
            camTargets[i] = Make("CarCamTarget", Cars[i].transform).AddComponent<CarCamTarget>();
            // A world-axis offset from the car; a driving test expects the target at position +
            // (0, 2, -6).
            camTargets[i].YHeightFromCar = 2f;
            camTargets[i].ZDistanceFromCar = -6f;
        }
        Gui = With<CarGUI>("CarGUI");
        ChangeCar changeCar = With<ChangeCar>("ChangeCar");
        changeCar.Cars = Cars;
        changeCar.gui = Gui;
        // Both interior targets are found by name in the tests.
        changeCar.DummyCameraTarget = With<CarCamInteriorTarget>("DummyCameraTarget");
        changeCar.DummyCameraTarget2 = With<CarCamInteriorTarget>("DummyCameraTarget2");
        changeCar.CarCam1Target = camTargets[0];
        changeCar.CarCam2Target = camTargets[1];
        changeCar.CarCam3Target = camTargets[2];
        changeCar.CarCam4Target = camTargets[3];
        changeCar.CarCam5Target = camTargets[4];
        changeCar.CarCam6Target = camTargets[5];
        changeCar.CarCam7Target = camTargets[6];

        Ctrls = MakeAll("TiltControls", "AnalogControls");
        With<ChangeControl>("ChangeControl").Ctrls = Ctrls;

        Envs = MakeAll("Env01", "Env02", "Env03");
        ChangeEnv changeEnv = With<ChangeEnv>("ChangeEnv");
        changeEnv.Envs = Envs;
        changeEnv.nightMat = new Material { name = "NightSkybox" };

        GameObject garage = new GameObject("Garage");
        Garage = garage.AddComponent<CarSelector>();
        Garage.cars = new[] { Make("Car01", garage.transform), Make("Car02", garage.transform) };
        // After load only the child named Car02 should be active; a value with no matching child
        // makes the load throw.
        Garage.selectedCar = "02";

        Panel = new GameObject("Panel");
        Panel.AddComponent<UIPanel>();
    }
}
