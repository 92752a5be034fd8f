/*
 * Activates one of seven scene cars from a two-digit key and points the GUI and camera targets at
 * it. Awake reads the key from the "SelectedCar" PlayerPrefs entry and applies it through
 * SetSelectedCar. A press of the ChangeCar button advances the key, saves it and reloads the
 * scene, so the next Awake applies the new choice. PlayerPrefs is the only state carried across
 * the reload.
 */
using UnityEngine;

public class ChangeCar : MonoBehaviour
{
    /// <summary>
    /// Holds a key from "01" to "07"; any inspector value is overwritten in Awake.
    /// </summary>
    public string selectedCar;
    /// <summary>
    /// The index is the key's number minus one, so "03" selects Cars[2].
    /// </summary>
    public GameObject[] Cars;
    /// <summary>
    /// Receives the TransformCarController of the active car; GetComponent gives null if that car
    /// has none.
    /// </summary>
    public CarGUI gui;
    /// <summary>
    /// Both interior targets are reassigned for every known key, unlike the numbered targets below.
    /// </summary>
    public CarCamInteriorTarget DummyCameraTarget;
    public CarCamInteriorTarget DummyCameraTarget2;
    /// <summary>
    /// Each numbered target serves one car only, so key "05" updates CarCam5Target and leaves the
    /// other six pointing wherever the scene set them.
    /// </summary>
    public CarCamTarget CarCam1Target;
    public CarCamTarget CarCam2Target;
    public CarCamTarget CarCam3Target;
    public CarCamTarget CarCam4Target;
    public CarCamTarget CarCam5Target;
    public CarCamTarget CarCam6Target;
    public CarCamTarget CarCam7Target;

    /// <summary>
    /// Awake runs before any Start in the scene, so the active car and all references are in place
    /// before other scripts start.
    /// </summary>
    private void Awake()
    {
        // Falls back to "01" when no choice has been saved.
        selectedCar = PlayerPrefs.GetString("SelectedCar", "01");
        SetSelectedCar();
    }

    // Update is called once per frame
    private void Update()
    {
        // GetButtonDown is true only on the frame of the press, so one press advances the key
        // once.
        if (CrossPlatformInput.GetButtonDown("ChangeCar")
        )
        {
            // The button cycles only 01, 02, 03, 04, 01; a saved "05" to "07" is left unchanged,
            // so the scene reloads on the same car.
            switch (selectedCar)
            {
                case "01":
                    selectedCar = "02";
                    break;
                case "02":
                    selectedCar = "03";
                    break;
                case "03":
                    selectedCar = "04";
                    break;
                case "04":
                    selectedCar = "01";
                    break;
            }
            // The choice is saved before the reload because Awake restores it from PlayerPrefs.
            PlayerPrefs.SetString("SelectedCar", selectedCar);
            // The scene is reloaded rather than switched in place, so SetSelectedCar runs again in
            // Awake.
            Application.LoadLevelAsync(Application.loadedLevelName);
        }
    }

    /// <summary>
    /// Cars must hold at least seven entries, because every case touches indices 0 to 6. Only the
    /// camera target matching the chosen car is reassigned. An unknown key leaves all cars and
    /// targets as placed in the scene.
    /// </summary>
    private void SetSelectedCar()
    {
        // Matching is exact, so a saved "1" or "01 " falls through every case.
        switch (selectedCar)
        {
            case "01":
                // All seven entries are written in each case, so a car left active in the scene is
                // switched off and its scripts stop updating.
                Cars[0].SetActive(true);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                Cars[5].SetActive(false);
                Cars[6].SetActive(false);
                // The GUI must be set here, because the switch below it holds no default branch to
                // pick a controller.
                gui.car = Cars[0].GetComponent<TransformCarController>();
                CarCam1Target.car = Cars[0];
                DummyCameraTarget.car = Cars[0];
                DummyCameraTarget2.car = Cars[0];
                break;
            case "02":
                Cars[0].SetActive(false);
                Cars[1].SetActive(true);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                Cars[5].SetActive(false);
                Cars[6].SetActive(false);
                gui.car = Cars[1].GetComponent<TransformCarController>();
                CarCam2Target.car = Cars[1];
                DummyCameraTarget.car = Cars[1];
                DummyCameraTarget2.car = Cars[1];
                break;
            case "03":
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(true);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                Cars[5].SetActive(false);
                Cars[6].SetActive(false);
                gui.car = Cars[2].GetComponent<TransformCarController>();
                CarCam3Target.car = Cars[2];
                DummyCameraTarget.car = Cars[2];
                DummyCameraTarget2.car = Cars[2];
                break;
            case "04":
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(true);
                Cars[4].SetActive(false);
                Cars[5].SetActive(false);
                Cars[6].SetActive(false);
                gui.car = Cars[3].GetComponent<TransformCarController>();
                CarCam4Target.car = Cars[3];
                DummyCameraTarget.car = Cars[3];
                DummyCameraTarget2.car = Cars[3];
                break;
            case "05":
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(true);
                Cars[5].SetActive(false);
                Cars[6].SetActive(false);
                gui.car = Cars[4].GetComponent<TransformCarController>();
                // The button cycle never produces "05" to "07", so these cases run only when such
                // a key is already saved.
                CarCam5Target.car = Cars[4];
                DummyCameraTarget.car = Cars[4];
                DummyCameraTarget2.car = Cars[4];
                break;
            case "06":
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                Cars[5].SetActive(true);
                Cars[6].SetActive(false);
                gui.car = Cars[5].GetComponent<TransformCarController>();
                CarCam6Target.car = Cars[5];
                DummyCameraTarget.car = Cars[5];
                DummyCameraTarget2.car = Cars[5];
                break;
            case "07":
                Cars[0].SetActive(false);
                Cars[1].SetActive(false);
                Cars[2].SetActive(false);
                Cars[3].SetActive(false);
                Cars[4].SetActive(false);
                Cars[5].SetActive(false);
                Cars[6].SetActive(true);
                gui.car = Cars[6].GetComponent<TransformCarController>();
                // As with the other cases, only the target numbered like the car is pointed at it.
                CarCam7Target.car = Cars[6];
                DummyCameraTarget.car = Cars[6];
                DummyCameraTarget2.car = Cars[6];
                break;
        }
    }
}
