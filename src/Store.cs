/*
 * Loads leaderboard, ad, store URL, in-app product and licence key strings from PlayerPrefs into
 * public fields, where other components can read them. All the logic is in OnEnable, and the
 * per-frame Update is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class Store : MonoBehaviour {

/// <summary>
/// Each field is filled from the PlayerPrefs key with its exact name, so renaming a field without
/// changing its key string in OnEnable breaks the link.
/// </summary>
public string IOSLeaderboard1 ;
public string IOSLeaderboard2 ;
public string IOSLeaderboard3 ;
public string AndroidLeaderboard1;
public string AndroidLeaderboard2;
public string AndroidLeaderboard3;
public string GoogleAdsIOS;
public string GoogleAdsAndroid;
public string IOSURL;
public string AndroidURL;
public string IOSInApp1 ;
public string IOSInApp2 ;
public string IOSInApp3 ;
public string IOSInApp4 ;
public string IOSInApp5 ;
public string IOSInApp6 ;
public string IOSInApp7 ;
public string IOSInApp8 ;
public string AndroidInApp1 ;
public string AndroidInApp2 ;
public string AndroidInApp3 ;
public string AndroidInApp4 ;
public string AndroidInApp5 ;
public string AndroidInApp6 ;
public string AndroidInApp7 ;
public string AndroidInApp8 ;
public string GoogleLicenceKey;
	/// <summary>
	/// Unity calls this each time the component is enabled, the first time before Start. The fields
	/// therefore end up with the PlayerPrefs values and not any values typed into the Inspector.
	/// PlayerPrefs written later are only picked up on the next enable.
	/// </summary>
	void OnEnable()
	{
		IOSLeaderboard1= PlayerPrefs.GetString("IOSLeaderboard1");
		IOSLeaderboard2=PlayerPrefs.GetString("IOSLeaderboard2");
		IOSLeaderboard3=PlayerPrefs.GetString("IOSLeaderboard3");
		AndroidLeaderboard1=PlayerPrefs.GetString("AndroidLeaderboard1");
		AndroidLeaderboard2=PlayerPrefs.GetString("AndroidLeaderboard2");
		AndroidLeaderboard3=PlayerPrefs.GetString("AndroidLeaderboard3");
		GoogleAdsIOS=PlayerPrefs.GetString("GoogleAdsIOS");
		GoogleAdsAndroid=PlayerPrefs.GetString("GoogleAdsAndroid");
		IOSURL=PlayerPrefs.GetString("IOSURL");
		AndroidURL=PlayerPrefs.GetString("AndroidURL");
		IOSInApp1=PlayerPrefs.GetString("IOSInApp1");
		IOSInApp2=PlayerPrefs.GetString("IOSInApp2");
		IOSInApp3=PlayerPrefs.GetString("IOSInApp3");
		IOSInApp4=PlayerPrefs.GetString("IOSInApp4");
		IOSInApp5=PlayerPrefs.GetString("IOSInApp5");
		IOSInApp6=PlayerPrefs.GetString("IOSInApp6");
		IOSInApp7=PlayerPrefs.GetString("IOSInApp7");
		IOSInApp8=PlayerPrefs.GetString("IOSInApp8");
		AndroidInApp1=PlayerPrefs.GetString("AndroidInApp1");
		AndroidInApp2=PlayerPrefs.GetString("AndroidInApp2");
		AndroidInApp3=PlayerPrefs.GetString("AndroidInApp3");
		AndroidInApp4=PlayerPrefs.GetString("AndroidInApp4");
		AndroidInApp5=PlayerPrefs.GetString("AndroidInApp5");
		AndroidInApp6=PlayerPrefs.GetString("AndroidInApp6");
		AndroidInApp7=PlayerPrefs.GetString("AndroidInApp7");
		AndroidInApp8=PlayerPrefs.GetString("AndroidInApp8");
		GoogleLicenceKey=PlayerPrefs.GetString("GoogleLicenceKey");
	}
	// Update is called once per frame
	void Update () {
	
	}

}
