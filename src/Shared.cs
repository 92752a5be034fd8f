using UnityEngine;

/// <summary>
/// The game's shared state, one instance a run, kept in PlayerPrefs.
/// </summary>
public class Shared
{
    private static Shared instance;
    public static Shared Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Shared();
            }
            return instance;
        }
    }

    public int Steeringmode;
    public int currency = PlayerPrefs.GetInt("currency");

    // Read each time, so ChangeEnv's saved choice takes effect after its reload.
    public string env
    {
        get { return PlayerPrefs.GetString("SelectedEnv", "01"); }
    }

    public void SaveScore()
    {
        PlayerPrefs.SetInt("currency", currency);
    }

    public void removeAdsDone(int done)
    {
        PlayerPrefs.SetInt("removeAds", done);
    }

    public void unlockDone(int done)
    {
        PlayerPrefs.SetInt("unlock", done);
    }

    public void setMultiplier(bool on)
    {
        PlayerPrefs.SetInt("multiplier", on ? 1 : 0);
    }

    // Every car ChangeCar knows, 01 to 07.
    public void unlockAll()
    {
        for (int i = 1; i <= 7; i++)
        {
            PlayerPrefs.SetInt("Car0" + i + "Unlocked", 1);
        }
    }
}
