/*
 * Switches between two control layouts: Awake reads the saved "Controller" choice (default
 * "isTilt") and activates the matching entry of Ctrls, and pressing ChangeCtrls flips the choice,
 * saves it and reloads the current level.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour
{
    public string selectedCtrl;
    public GameObject[] Ctrls;

    private void Awake()
    {
        selectedCtrl = PlayerPrefs.GetString("Controller", "isTilt");
        SetSelectedControl();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (CrossPlatformInput.GetButtonDown("ChangeCtrls")
        )
        {
            switch (selectedCtrl)
            {
                case "isTilt":
                    selectedCtrl = "isAnalog";
                    break;
                case "isAnalog":
                    selectedCtrl = "isTilt";
                    break;
            }
            PlayerPrefs.SetString("Controller", selectedCtrl);
            // The new layout appears only after this reload, since SetSelectedControl runs just
            // from Awake.
            Application.LoadLevelAsync(Application.loadedLevelName);
        }
    }

    private void SetSelectedControl()
    {
        switch (selectedCtrl)
        {
            case "isTilt":
                // Ctrls needs at least two entries: index 0 for tilt, index 1 for analog; any
                // other saved string leaves both as they are.
                Ctrls[0].SetActive(true);
                Ctrls[1].SetActive(false);
                break;
            case "isAnalog":
                Ctrls[0].SetActive(false);
                Ctrls[1].SetActive(true);
                break;
        }
    }
}
