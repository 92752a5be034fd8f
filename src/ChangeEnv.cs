/*
 * Cycles among three environments, "01" to "02" to "03" and back to "01": Awake takes the current
 * choice from Shared and activates the matching entry of Envs, and pressing ChangeEnv advances the
 * choice, saves it under "SelectedEnv" and reloads the level so Awake applies it.
 */
using UnityEngine;

public class ChangeEnv : MonoBehaviour
{
    public Material nightMat;
    public string selectedEnv;
    public GameObject[] Envs;

    private void Awake()
    {
        // The start value comes from Shared, which reads the "SelectedEnv" key saved below.
        selectedEnv = Shared.Instance.env;
        SetSelectedEnv();
    }

    // Update is called once per frame
    private void Update()
    {
        if (CrossPlatformInput.GetButtonDown("ChangeEnv")
        )
        {
            // An unknown value falls through unchanged, so it is saved and reloaded as is.
            switch (selectedEnv)
            {
                case "01":
                    selectedEnv = "02";
                    break;
                case "02":
                    selectedEnv = "03";
                    break;
                case "03":
                    selectedEnv = "01";
                    break;
            }
            PlayerPrefs.SetString("SelectedEnv", selectedEnv);
            Application.LoadLevelAsync(Application.loadedLevelName);
        }
    }

    private void SetSelectedEnv()
    {
        switch (selectedEnv)
        {
            case "01":
                // Envs needs at least three entries, one per choice in order.
                Envs[0].SetActive(true);
                Envs[1].SetActive(false);
                Envs[2].SetActive(false);
                // Only "01" sets the skybox; "02" and "03" keep whatever skybox the scene loaded
                // with.
                RenderSettings.skybox = nightMat;
                break;
            case "02":
                Envs[0].SetActive(false);
                Envs[1].SetActive(true);
                Envs[2].SetActive(false);
                break;
            case "03":
                Envs[0].SetActive(false);
                Envs[1].SetActive(false);
                Envs[2].SetActive(true);
                break;
        }
    }
}
