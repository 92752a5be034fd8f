/*
 * Keeps a set of identifier strings for iOS and Android, read through static getters and changed
 * through instance setters. The shared copy is the lazily cached Instance, loaded from a resource
 * named Setup or, failing that, created in memory with the field initial values. A setter writes
 * the new string to three places in turn: a PlayerPrefs key spelled like the field, the shared
 * Instance, and a Store component on the scene object named DoNotEdit. Most setters skip all of
 * this when Instance already holds the value. Each getter prefers the PlayerPrefs key and falls
 * back to the Instance field, so a value once set outlives later edits to the asset.
 */
using UnityEngine;
using UnityEditor;
using System.Text;

namespace setup
{
	/// <summary>
	/// Derives from ScriptableObject so its serialized fields can be saved as an asset. Setters are
	/// instance methods yet compare against and write to the static Instance, so calling one on any
	/// Setup object updates the shared copy; only Loadsetup and storein change on the receiving
	/// object itself.
	/// </summary>
	public class Setup : ScriptableObject
	{
		/// <summary>
		/// Resource name passed to Resources.Load in Instance; the asset must sit in a Resources
		/// folder under exactly this name, or a fresh default instance is used instead.
		/// </summary>
		const string cbSettingsAssetName = "Setup";
		const string cbSettingsPath = "Resources";
		const string cbSettingsAssetExtension = ".asset";
		/// <summary>
		/// Initial values for the fields below; a loaded asset's serialized values replace them, so
		/// they show through only on an instance made by CreateInstance or a newly created asset.
		/// </summary>
		const string IOSLeaderboard1Default = "com.example.oneway";
		const string IOSLeaderboard2Default = "com.example.twoway";
		const string IOSLeaderboard3Default = "com.example.timed";
		const string AndroidLeaderboard1Default = "com.example.oneway";
		const string AndroidLeaderboard2Default = "com.example.twoway";
		const string AndroidLeaderboard3Default = "com.example.timed";
		const string GoogleAdsIOSDefault = "ca-app-pub-XXXXXXXXXXXXXXXX/IOS_AD_UNIT_ID";
		const string GoogleAdsAndroidDefault = "ca-app-pub-XXXXXXXXXXXXXXXX/ANDROID_AD_UNIT_ID";
		const string IOSURLDefault = "https://itunes.apple.com/app/idYOUR_ID";
		const string AndroidURLDefault = "market://details?id=YOUR_ID";
		const string IOSInApp1Default = "com.example.25000";
		const string IOSInApp2Default = "com.example.60000";
		const string IOSInApp3Default = "com.example.120000";
		const string IOSInApp4Default = "com.example.250000";
		const string IOSInApp5Default = "com.example.400000";
		const string IOSInApp6Default = "com.example.multiplier";
		const string IOSInApp7Default = "com.example.noads";
		const string IOSInApp8Default = "com.example.unlock";
		const string AndroidInApp1Default = "com.example.25000";
		const string AndroidInApp2Default = "com.example.60000";
		const string AndroidInApp3Default = "com.example.120000";
		const string AndroidInApp4Default = "com.example.250000";
		const string AndroidInApp5Default = "com.example.400000";
		const string AndroidInApp6Default = "com.example.multiplier";
		const string AndroidInApp7Default = "com.example.noads";
		const string AndroidInApp8Default = "com.example.unlock";
		const string GoogleLicenceKeyDefault = "Example Key";
		const string exampleCredentialsWarning = "";
		
		[SerializeField] public bool isLoggingEnabled;
		[SerializeField] public int selectedAndroidPlatformIndex;
		/// <summary>
		/// One serialized string per PlayerPrefs key of the same name; the getters return these
		/// only while that key is absent.
		/// </summary>
		[SerializeField] public string IOSLeaderboard1 = IOSLeaderboard1Default;
		[SerializeField] public string IOSLeaderboard2 = IOSLeaderboard2Default;
		[SerializeField] public string IOSLeaderboard3 = IOSLeaderboard3Default;
		[SerializeField] public string AndroidLeaderboard1 = AndroidLeaderboard1Default;
		[SerializeField] public string AndroidLeaderboard2 = AndroidLeaderboard2Default;
		[SerializeField] public string AndroidLeaderboard3 = AndroidLeaderboard3Default;
		[SerializeField] public string GoogleAdsIOS = GoogleAdsIOSDefault;
		[SerializeField] public string GoogleAdsAndroid = GoogleAdsAndroidDefault;
		[SerializeField] public string IOSURL = IOSURLDefault;
		[SerializeField] public string AndroidURL = AndroidURLDefault;
		[SerializeField] public string IOSInApp1 = IOSInApp1Default;
		[SerializeField] public string IOSInApp2 = IOSInApp2Default;
		[SerializeField] public string IOSInApp3 = IOSInApp3Default;
		[SerializeField] public string IOSInApp4 = IOSInApp4Default;
		[SerializeField] public string IOSInApp5 = IOSInApp5Default;
		[SerializeField] public string IOSInApp6 = IOSInApp6Default;
		[SerializeField] public string IOSInApp7 = IOSInApp7Default;
		[SerializeField] public string IOSInApp8 = IOSInApp8Default;
		[SerializeField] public string AndroidInApp1 = AndroidInApp1Default;
		[SerializeField] public string AndroidInApp2 = AndroidInApp2Default;
		[SerializeField] public string AndroidInApp3 = AndroidInApp3Default;
		[SerializeField] public string AndroidInApp4 = AndroidInApp4Default;
		[SerializeField] public string AndroidInApp5 = AndroidInApp5Default;
		[SerializeField] public string AndroidInApp6 = AndroidInApp6Default;
		[SerializeField] public string AndroidInApp7 = AndroidInApp7Default;
		[SerializeField] public string AndroidInApp8 = AndroidInApp8Default;
		/// <summary>
		/// Reassigned by the string setters to the result of GameObject.Find for DoNotEdit, so any
		/// value set on the asset is replaced on the first change.
		/// </summary>
		public GameObject Loadsetup;
		/// <summary>
		/// Store component taken from Loadsetup on each setter call; private and without
		/// SerializeField, so Unity does not save it and it holds only the last lookup.
		/// </summary>
		private Store storein;

		
		/// <summary>
		/// Has no SerializeField attribute, but as a public field of a serializable type Unity
		/// saves it like the others.
		/// </summary>
		public string GoogleLicenceKey = GoogleLicenceKeyDefault;
		/// <summary>
		/// Starts as a two-element array of empty strings and is replaced as a whole through
		/// AndroidPlatformLabels.
		/// </summary>
		[SerializeField] public string[] androidPlatformLabels = new string[] { string.Empty, string.Empty };
		public string Test1;

		/// <summary>
		/// Cache behind Instance; null until the first read.
		/// </summary>
		private static Setup instance;
		private static Setup Instance
		{
			get
			{
				// Unity's overloaded == also treats a destroyed object as null, so a destroyed
				// cache is reloaded on the next read; otherwise the first result is reused and a
				// Setup asset added later is not picked up.
				if(instance == null)
				{
					// The as cast yields null when the resource is missing or is not a Setup,
					// which sends control to the fallback below.
					instance = Resources.Load(cbSettingsAssetName) as Setup;
					
					if(instance == null)
					{
						// Fallback object built from the field initial values, so IOSURL here
						// equals IOSURLDefault; it exists only in memory and is not saved as an
						// asset.
						instance = ScriptableObject.CreateInstance<Setup>();
					}
				}
				return instance;
			}
		}
		
		public string[] AndroidPlatformLabels 
		{ 
			get { return androidPlatformLabels; }
			set
			{
				// Array Equals compares references, so a different array with the same contents
				// still counts as a change, while passing back the same array object is ignored
				// even if its elements were edited.
				if (!androidPlatformLabels.Equals(value))
				{
					androidPlatformLabels = value;
					DirtyEditor();
				}
			}
		}
		
		/// <summary>
		/// Compares with this object's own field rather than Instance, and touches neither
		/// PlayerPrefs nor Store.
		/// </summary>
		public void SetAndroidPlatformIndex(int index)
		{
			if (selectedAndroidPlatformIndex != index)
			{
				selectedAndroidPlatformIndex = index;
				DirtyEditor();
			}
		}
		
		public void SetIOSLeaderboard1(string id)
		{
			// Skips all work when Instance already holds id; string Equals is ordinal and
			// case-sensitive, so "A" against "a" counts as a change, and a null id never matches
			// and goes on to the writes.
			if(!Instance.IOSLeaderboard1.Equals(id))
			{
				// GameObject.Find returns only an active object with this name; if there is none
				// it returns null, GetComponent on the next line throws, and PlayerPrefs, Instance
				// and Store all keep their old values.
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				// Writes go to PlayerPrefs, then Instance, then Store; the key must stay spelled
				// exactly as in getIOSLeaderboard1 or the stored value is never found.
				PlayerPrefs.SetString("IOSLeaderboard1", id);
				Instance.IOSLeaderboard1 = id;
				storein.IOSLeaderboard1 = id;
				DirtyEditor();
			}
		}
		public static string getIOSLeaderboard1()
		{
			// PlayerPrefs wins once the key exists: after SetIOSLeaderboard1("x") this returns "x"
			// even if the asset field is later edited, until the key is deleted.
			if (PlayerPrefs.HasKey("IOSLeaderboard1")) {
				return PlayerPrefs.GetString("IOSLeaderboard1");
			} else {
				return Instance.IOSLeaderboard1;
			}
		}
		public void SetIOSLeaderboard2(string id)
		{
			// Same guarded write as SetIOSLeaderboard1 under key IOSLeaderboard2, except that
			// Instance is updated before PlayerPrefs.
			if(!Instance.IOSLeaderboard2.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				Instance.IOSLeaderboard2 = id;
				PlayerPrefs.SetString("IOSLeaderboard2", id);
				storein.IOSLeaderboard2 = id;
				DirtyEditor();
			}
		}
		public static string getIOSLeaderboard2()
		{
			// The fallback reads Instance, which loads or creates the shared Setup on first use,
			// so a call here can trigger Resources.Load.
			if (PlayerPrefs.HasKey("IOSLeaderboard2")) {
				return PlayerPrefs.GetString("IOSLeaderboard2");
			} else {
				return Instance.IOSLeaderboard2;
			}
		}
		public void SetIOSLeaderboard3(string id)
		{
			// Guarded write under key IOSLeaderboard3 and the Store field of the same name.
			if(!Instance.IOSLeaderboard3.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSLeaderboard3", id);
				Instance.IOSLeaderboard3 = id;
				storein.IOSLeaderboard3 = id;
				DirtyEditor();
			}
		}
		public static string getIOSLeaderboard3()
		{
			if (PlayerPrefs.HasKey("IOSLeaderboard3")) {
				return PlayerPrefs.GetString("IOSLeaderboard3");
			} else {
				return Instance.IOSLeaderboard3;
			}
		}
		public void SetAndroidLeaderboard1(string id)
		{
			// Android counterpart of SetIOSLeaderboard1; the platforms use distinct keys, so
			// setting AndroidLeaderboard1 leaves IOSLeaderboard1 unchanged even though their
			// default values are equal.
			if(!Instance.AndroidLeaderboard1.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidLeaderboard1", id);
				Instance.AndroidLeaderboard1 = id;
				storein.AndroidLeaderboard1 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidLeaderboard1()
		{
			// Without the key, returns the loaded asset's value or, when no asset loaded,
			// AndroidLeaderboard1Default.
			if (PlayerPrefs.HasKey("AndroidLeaderboard1")) {
				return PlayerPrefs.GetString("AndroidLeaderboard1");
			} else {
				return Instance.AndroidLeaderboard1;
			}
		}
		public void SetAndroidLeaderboard2(string id)
		{
			if(!Instance.AndroidLeaderboard2.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidLeaderboard2", id);
				Instance.AndroidLeaderboard2 = id;
				storein.AndroidLeaderboard2 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidLeaderboard2()
		{
			if (PlayerPrefs.HasKey("AndroidLeaderboard2")) {
				return PlayerPrefs.GetString("AndroidLeaderboard2");
			} else {
				return Instance.AndroidLeaderboard2;
			}
		}
		public void SetAndroidLeaderboard3(string id)
		{
			if(!Instance.AndroidLeaderboard3.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidLeaderboard3", id);
				Instance.AndroidLeaderboard3 = id;
				storein.AndroidLeaderboard3 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidLeaderboard3()
		{
			if (PlayerPrefs.HasKey("AndroidLeaderboard3")) {
				return PlayerPrefs.GetString("AndroidLeaderboard3");
			} else {
				return Instance.AndroidLeaderboard3;
			}
		}
		public void SetGoogleAdsIOS(string id)
		{
			// Setting the current value again does nothing: Find is never called, so such a call
			// also succeeds when no DoNotEdit object exists.
			if(!Instance.GoogleAdsIOS.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("GoogleAdsIOS", id);
				Instance.GoogleAdsIOS = id;
				storein.GoogleAdsIOS = id;
				DirtyEditor();
			}
		}
		public static string getGoogleAdsIOS()
		{
			if (PlayerPrefs.HasKey("GoogleAdsIOS")) {
				return PlayerPrefs.GetString("GoogleAdsIOS");
			} else {
				return Instance.GoogleAdsIOS;
			}
		}
		public void SetGoogleAdsAndroid(string id)
		{
			// Compares against Instance.GoogleAdsAndroid rather than this object's field, so two
			// Setup objects holding different values still act on the single shared copy.
			if(!Instance.GoogleAdsAndroid.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("GoogleAdsAndroid", id);
				Instance.GoogleAdsAndroid = id;
				storein.GoogleAdsAndroid = id;
				DirtyEditor();
			}
		}
		public static string getGoogleAdsAndroid()
		{
			if (PlayerPrefs.HasKey("GoogleAdsAndroid")) {
				return PlayerPrefs.GetString("GoogleAdsAndroid");
			} else {
				return Instance.GoogleAdsAndroid;
			}
		}
		public void SetIOSURL(string id)
		{
			// Guarded like the setters above, writing key IOSURL and the Store field IOSURL.
			if(!Instance.IOSURL.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSURL", id);
				Instance.IOSURL = id;
				storein.IOSURL = id;
				DirtyEditor();
			}
		}
		public static string getIOSURL()
		{
			if (PlayerPrefs.HasKey("IOSURL")) {
				return PlayerPrefs.GetString("IOSURL");
			} else {
				return Instance.IOSURL;
			}
		}
		public void SetAndroidURL(string id)
		{
			// Has no equality guard, so every call, even with an unchanged value, looks up
			// DoNotEdit, rewrites all three stores and needs that object to exist.
			Loadsetup = GameObject.Find("DoNotEdit");
            storein = Loadsetup.GetComponent<Store> ();
			PlayerPrefs.SetString("AndroidURL", id);
			Instance.AndroidURL = id;
			storein.AndroidURL = id;
			DirtyEditor();
		}
		public static string getAndroidURL()
		{
			// Key AndroidURL must match the one written by SetAndroidURL for a stored value to
			// take precedence over the asset.
			if (PlayerPrefs.HasKey("AndroidURL")) {
				return PlayerPrefs.GetString("AndroidURL");
			} else {
				return Instance.AndroidURL;
			}
		}
		public void SetIOSInApp1(string id)
		{
			// First of eight iOS setters numbered 1 to 8, each pairing key IOSInAppN with field
			// IOSInAppN on both Setup and Store.
			if(!Instance.IOSInApp1.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp1", id);
				Instance.IOSInApp1 = id;
				storein.IOSInApp1 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp1()
		{
			// Static like every getter here, so it can be read without a Setup reference, whereas
			// changing the value needs some Setup object to call the setter on.
			if (PlayerPrefs.HasKey("IOSInApp1")) {
				return PlayerPrefs.GetString("IOSInApp1");
			} else {
				return Instance.IOSInApp1;
			}
		}
		public void SetIOSInApp2(string id)
		{
			if(!Instance.IOSInApp2.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp2", id);
				Instance.IOSInApp2 = id;
				storein.IOSInApp2 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp2()
		{
			if (PlayerPrefs.HasKey("IOSInApp2")) {
				return PlayerPrefs.GetString("IOSInApp2");
			} else {
				return Instance.IOSInApp2;
			}
		}
		public void SetIOSInApp3(string id)
		{
			// Guarded write under key IOSInApp3.
			if(!Instance.IOSInApp3.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp3", id);
				Instance.IOSInApp3 = id;
				storein.IOSInApp3 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp3()
		{
			if (PlayerPrefs.HasKey("IOSInApp3")) {
				return PlayerPrefs.GetString("IOSInApp3");
			} else {
				return Instance.IOSInApp3;
			}
		}
		public void SetIOSInApp4(string id)
		{
			if(!Instance.IOSInApp4.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp4", id);
				Instance.IOSInApp4 = id;
				storein.IOSInApp4 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp4()
		{
			if (PlayerPrefs.HasKey("IOSInApp4")) {
				return PlayerPrefs.GetString("IOSInApp4");
			} else {
				return Instance.IOSInApp4;
			}
		}
		public void SetIOSInApp5(string id)
		{
			// Guarded write under key IOSInApp5.
			if(!Instance.IOSInApp5.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp5", id);
				Instance.IOSInApp5 = id;
				storein.IOSInApp5 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp5()
		{
			if (PlayerPrefs.HasKey("IOSInApp5")) {
				return PlayerPrefs.GetString("IOSInApp5");
			} else {
				return Instance.IOSInApp5;
			}
		}
		public void SetIOSInApp6(string id)
		{
			if(!Instance.IOSInApp6.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp6", id);
				Instance.IOSInApp6 = id;
				storein.IOSInApp6 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp6()
		{
			if (PlayerPrefs.HasKey("IOSInApp6")) {
				return PlayerPrefs.GetString("IOSInApp6");
			} else {
				return Instance.IOSInApp6;
			}
		}
		public void SetIOSInApp7(string id)
		{
			// Guarded write under key IOSInApp7.
			if(!Instance.IOSInApp7.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp7", id);
				Instance.IOSInApp7 = id;
				storein.IOSInApp7 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp7()
		{
			if (PlayerPrefs.HasKey("IOSInApp7")) {
				return PlayerPrefs.GetString("IOSInApp7");
			} else {
				return Instance.IOSInApp7;
			}
		}
		public void SetIOSInApp8(string id)
		{
			if(!Instance.IOSInApp8.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("IOSInApp8", id);
				Instance.IOSInApp8 = id;
				storein.IOSInApp8 = id;
				DirtyEditor();
			}
		}
		public static string getIOSInApp8()
		{
			if (PlayerPrefs.HasKey("IOSInApp8")) {
				return PlayerPrefs.GetString("IOSInApp8");
			} else {
				return Instance.IOSInApp8;
			}
		}
		public void SetAndroidInApp1(string id)
		{
			// Android keys are separate from the iOS ones, so AndroidInApp1 and IOSInApp1 are
			// stored and read independently although their defaults are equal.
			if(!Instance.AndroidInApp1.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp1", id);
				Instance.AndroidInApp1 = id;
				storein.AndroidInApp1 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp1()
		{
			if (PlayerPrefs.HasKey("AndroidInApp1")) {
				return PlayerPrefs.GetString("AndroidInApp1");
			} else {
				return Instance.AndroidInApp1;
			}
		}
		public void SetAndroidInApp2(string id)
		{
			if(!Instance.AndroidInApp2.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp2", id);
				Instance.AndroidInApp2 = id;
				storein.AndroidInApp2 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp2()
		{
			if (PlayerPrefs.HasKey("AndroidInApp2")) {
				return PlayerPrefs.GetString("AndroidInApp2");
			} else {
				return Instance.AndroidInApp2;
			}
		}
		public void SetAndroidInApp3(string id)
		{
			// Guarded write under key AndroidInApp3; as in every guarded setter, Store is only
			// written when the value differs from Instance.
			if(!Instance.AndroidInApp3.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp3", id);
				Instance.AndroidInApp3 = id;
				storein.AndroidInApp3 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp3()
		{
			if (PlayerPrefs.HasKey("AndroidInApp3")) {
				return PlayerPrefs.GetString("AndroidInApp3");
			} else {
				return Instance.AndroidInApp3;
			}
		}
		public void SetAndroidInApp4(string id)
		{
			if(!Instance.AndroidInApp4.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp4", id);
				Instance.AndroidInApp4 = id;
				storein.AndroidInApp4 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp4()
		{
			if (PlayerPrefs.HasKey("AndroidInApp4")) {
				return PlayerPrefs.GetString("AndroidInApp4");
			} else {
				return Instance.AndroidInApp4;
			}
		}
		public void SetAndroidInApp5(string id)
		{
			// Guarded write under key AndroidInApp5.
			if(!Instance.AndroidInApp5.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp5", id);
				Instance.AndroidInApp5 = id;
				storein.AndroidInApp5 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp5()
		{
			if (PlayerPrefs.HasKey("AndroidInApp5")) {
				return PlayerPrefs.GetString("AndroidInApp5");
			} else {
				return Instance.AndroidInApp5;
			}
		}
		public void SetAndroidInApp6(string id)
		{
			if(!Instance.AndroidInApp6.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp6", id);
				Instance.AndroidInApp6 = id;
				storein.AndroidInApp6 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp6()
		{
			if (PlayerPrefs.HasKey("AndroidInApp6")) {
				return PlayerPrefs.GetString("AndroidInApp6");
			} else {
				return Instance.AndroidInApp6;
			}
		}
		public void SetAndroidInApp7(string id)
		{
			// Guarded write under key AndroidInApp7.
			if(!Instance.AndroidInApp7.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp7", id);
				Instance.AndroidInApp7 = id;
				storein.AndroidInApp7 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp7()
		{
			// With neither the key nor a Setup asset, returns AndroidInApp7Default from the
			// instance made by CreateInstance.
			if (PlayerPrefs.HasKey("AndroidInApp7")) {
				return PlayerPrefs.GetString("AndroidInApp7");
			} else {
				return Instance.AndroidInApp7;
			}
		}
		public void SetAndroidInApp8(string id)
		{
			if(!Instance.AndroidInApp8.Equals(id))
			{
				Loadsetup = GameObject.Find("DoNotEdit");
                storein = Loadsetup.GetComponent<Store> ();
				PlayerPrefs.SetString("AndroidInApp8", id);
				Instance.AndroidInApp8 = id;
				storein.AndroidInApp8 = id;
				DirtyEditor();
			}
		}
		public static string getAndroidInApp8()
		{
			if (PlayerPrefs.HasKey("AndroidInApp8")) {
				return PlayerPrefs.GetString("AndroidInApp8");
			} else {
				return Instance.AndroidInApp8;
			}
		}
		public void SetGoogleLicenceKey(string id)
		{
			// Like SetAndroidURL, writes unconditionally, so each call requires an active
			// DoNotEdit object carrying Store.
			Loadsetup = GameObject.Find("DoNotEdit");
            storein = Loadsetup.GetComponent<Store> ();
			PlayerPrefs.SetString("GoogleLicenceKey", id);
			Instance.GoogleLicenceKey = id;
			storein.GoogleLicenceKey = id;
			DirtyEditor();
		}
		public static string getGoogleLicenceKey()
		{
			// Reads key GoogleLicenceKey, which SetGoogleLicenceKey writes on every call, so after
			// any set this ignores the asset field.
			if (PlayerPrefs.HasKey("GoogleLicenceKey")) {
				return PlayerPrefs.GetString("GoogleLicenceKey");
			} else {
				return Instance.GoogleLicenceKey;
			}
		}
		static void DirtyEditor()
		{
		}
		
		private static bool credentialsWarning = false;
		private static void CredentialsWarning()
		{
			if (!credentialsWarning)
			{
				credentialsWarning = true;
				Debug.LogWarning(string.Empty);
			}
		}
	}
}
