/*
 * Runs in-app purchases for the game through OpenIAB and applies what is bought. OnEnable finds
 * the Store component that holds the product SKUs and licence key and subscribes to the billing
 * events, and OnDisable removes the same handlers. Start maps the SKUs and initialises billing.
 * purchaseProd records a numeric type in typePur and starts a purchase or a restore.
 * purchaseSucceededEvent and restoreSucceedEvent then grant coins, unlocks, ad removal or the
 * multiplier through Shared.Instance and update the UI.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;

public class InApp : MonoBehaviour {

		private string _label = string.Empty;	
		public GameObject Loadsetup;
		/// <summary>
		/// Set in OnEnable from the object named "DoNotEdit". Start and every handler read SKUs
		/// from it, so that object must exist before this component is enabled.
		/// </summary>
		private Store storein;
		
		private bool _isInitialized;					// if false, all calls to our Store prefab are ignored (so that our game doesn't crash)
		
		private Inventory _inventory;				// reference to the inventory the Store prefab returns in one of its callback events
		
		/// <summary>
		/// The last type passed to purchaseProd. The success callback reads it to decide what to
		/// grant: 1–5 are coin packs, 6 is restore, 7 is unlock all, 8 is remove ads and 9 is the
		/// multiplier.
		/// </summary>
		public int typePur;

		public UIPanel p;
		/// <summary>
		/// All three labels show the same currency total after a coin purchase.
		/// </summary>
		public UILabel l1,l2,l3;
		public UIButton AdsBt;
		public UIButton multiplierBt;

	/// <summary>
	/// Mirrors OnEnable handler for handler. Without it, a disabled or destroyed component would
	/// still receive billing callbacks, and re-enabling would subscribe every handler a second
	/// time.
	/// </summary>
	void OnDisable() {
		
		OpenIABEventManager.billingSupportedEvent 					-= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent 				-= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent 			-= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent 				-= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent 					-= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent 					-= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent 			-= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent 				-= consumePurchaseFailedEvent;
		OpenIABEventManager.transactionRestoredEvent				-= restoreSucceedEvent;
		
	}
	
	void OnEnable() {
		// OnEnable runs before Start, so storein is ready when Start maps the SKUs.
		Loadsetup = GameObject.Find("DoNotEdit");
		storein = Loadsetup.GetComponent<Store>();
		// Listen to all events for illustration purposes
		OpenIABEventManager.billingSupportedEvent 					+= billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent 				+= billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent 			+= queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent 				+= queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent 					+= purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent 					+= purchaseFailedEvent;
		OpenIABEventManager.consumePurchaseSucceededEvent 			+= consumePurchaseSucceededEvent;
		OpenIABEventManager.consumePurchaseFailedEvent 				+= consumePurchaseFailedEvent;
		OpenIABEventManager.transactionRestoredEvent				+= restoreSucceedEvent;
		
	}

	void Start () {
		// Each of the eight SKUs is mapped to the same name for the Google store, so the in-game
		// ids and the store ids are identical.
		OpenIAB.mapSku(storein.AndroidInApp1, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp1);
		OpenIAB.mapSku(storein.AndroidInApp2, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp2);
		OpenIAB.mapSku(storein.AndroidInApp3, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp3);
		OpenIAB.mapSku(storein.AndroidInApp4, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp4);
		OpenIAB.mapSku(storein.AndroidInApp5, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp5);
		OpenIAB.mapSku(storein.AndroidInApp6, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp6);
		OpenIAB.mapSku(storein.AndroidInApp7, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp7);
		OpenIAB.mapSku(storein.AndroidInApp8, OpenIAB_Android.STORE_GOOGLE, storein.AndroidInApp8);
		
		var key = storein.GoogleLicenceKey;
		// Inventory is not checked at init. VERIFY_EVERYTHING uses the licence key in storeKeys to
		// verify purchases for that store.
		var options = new Options {
				checkInventoryTimeoutMs = 20000,
				discoveryTimeoutMs = 10000,
				checkInventory = false,
				verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING,
				storeKeys = new Dictionary<string, string> {
						{ OpenIAB_Android.STORE_GOOGLE, key}
				}
		};
		// Prefers the store that installed the app, then the best match.
		options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
				
		// Initialize the OpenIAB
		OpenIAB.init(options);
	}

	// Update is called once per frame
	void Update () {
	
	}
	

	private void billingSupportedEvent() {
		// This is the only place the flag is set.
		_isInitialized = true;
		Debug.Log( "billingSupportedEvent" );
	}
	
	private void billingNotSupportedEvent(string error) {
		Debug.Log( "billingNotSupportedEvent: "+error );
	}
	
	private void queryInventorySucceededEvent(Inventory inventory) {
		Debug.Log( "queryInventorySucceededEvent: " +inventory );
	}
	
	private void queryInventoryFailedEvent(string error) {
		Debug.Log( "queryInventoryFailedEvent: " + error  );
	}
	
	/// <summary>
	/// Uses typePur, not just the SKU, to choose the reward, so it assumes the callback belongs to
	/// the most recent purchaseProd call.
	/// </summary>
	private void purchaseSucceededEvent(Purchase purchase) {
		Debug.Log( "purchaseSucceededEvent: " + purchase.Sku );

		// Drops callbacks whose SKU does not match the requested type. For example, with typePur 8
		// and Sku AndroidInApp6, skuForType(8) gives AndroidInApp7, so the handler returns with
		// nothing granted. Type 6 skips this check.
		if(typePur != 6 && purchase.Sku != skuForType(typePur)) {
			return;
		}

		switch(typePur){

			//coins
			case 1:
				// Each coin case adds a fixed amount (25000 up to 400000), saves, and then writes
				// the new total to the labels.
				Shared.Instance.currency += 25000;
				Shared.Instance.SaveScore();
				l3.text = l2.text = l1.text = Shared.Instance.currency.ToString();
				break;

			case 2:
				Shared.Instance.currency += 60000;
				Shared.Instance.SaveScore();
				l3.text = l2.text = l1.text = Shared.Instance.currency.ToString();
				break;

			case 3:
				Shared.Instance.currency += 120000;
				Shared.Instance.SaveScore();
				l3.text = l2.text = l1.text = Shared.Instance.currency.ToString();
				break;

			case 4:
				Shared.Instance.currency += 250000;
				Shared.Instance.SaveScore();
				l3.text = l2.text = l1.text = Shared.Instance.currency.ToString();
				break;

			case 5:
				Shared.Instance.currency += 400000;
				Shared.Instance.SaveScore();
				l3.text = l2.text = l1.text = Shared.Instance.currency.ToString();
				break;
				
			
			// Restore path: the SKU, not the type, picks the grant. AndroidInApp7 removes ads, and
			// AndroidInApp6 unlocks everything and reloads scene 0.
			case 6:
				Debug.Log("Restore Event Successfull");
				if(purchase.Sku == storein.AndroidInApp7){
					Shared.Instance.removeAdsDone(1);
					AdsBt.enabled = false;
				}
				
				if(purchase.Sku == storein.AndroidInApp6){
					Shared.Instance.unlockAll();
					Shared.Instance.unlockDone(1);
					Shared.Instance.removeAdsDone(1);
					Application.LoadLevelAsync(0);
				}
				break;

			//unlock all
			case 7:
				Shared.Instance.unlockAll();
				Shared.Instance.unlockDone(1);
				Shared.Instance.removeAdsDone(1);
				Application.LoadLevelAsync(0);
				break;

			//remove ads
			case 8:
				Shared.Instance.removeAdsDone(1);
				AdsBt.enabled = false;
				break;

			//multiplier
			case 9:
				Shared.Instance.setMultiplier(true);
				multiplierBt.enabled = false;
				// Hides the multiplier button's object at once, with zero duration and zero alpha.
				TweenPanelAlpha.Begin(multiplierBt.gameObject, 0F, 0F);
				break;
		}
	 }

	/// <summary>
	/// Must stay in step with purchaseProd: types 7–9 shift down to AndroidInApp6–8 because 6 is
	/// used for restore. Type 6 and unknown types return null.
	/// </summary>
	private string skuForType(int type)
	{
		switch(type){
		case 1: return storein.AndroidInApp1;
		case 2: return storein.AndroidInApp2;
		case 3: return storein.AndroidInApp3;
		case 4: return storein.AndroidInApp4;
		case 5: return storein.AndroidInApp5;
		case 7: return storein.AndroidInApp6;
		case 8: return storein.AndroidInApp7;
		case 9: return storein.AndroidInApp8;
		default: return null;
		}
	}

	/// <summary>
	/// Receives the restored SKU as a string. Unlike case 6 above, the unlock-all branch here also
	/// disables the ads button before reloading scene 0.
	/// </summary>
	private void restoreSucceedEvent(string purchase)
	{
		Debug.Log("Restored"+purchase);

		if(purchase ==  storein.AndroidInApp6 ) {
			Shared.Instance.unlockAll();
			Shared.Instance.unlockDone(1);
			Shared.Instance.removeAdsDone(1);
			AdsBt.enabled = false;
			Application.LoadLevelAsync(0);	
		}
		else if(purchase == storein.AndroidInApp7)
		{
			Shared.Instance.removeAdsDone(1);
			AdsBt.enabled = false;
		}

		
		
	}

	private void purchaseFailedEvent(int errorCode, string errorMessage) {
		Debug.Log( "purchaseFailedEvent: " + errorMessage );
	}
	
	private void consumePurchaseSucceededEvent(Purchase purchase) {
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
	}
	
	private void consumePurchaseFailedEvent(string error) {
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}

	
	/// <summary>
	/// Sets typePur before the purchase starts, so the later callback can read it. A type outside
	/// 1–9 starts nothing but still overwrites typePur.
	/// </summary>
	public void purchaseProd(int type)
	{
		typePur = type;


		switch(typePur){

		case 1:
			OpenIAB.purchaseProduct(storein.AndroidInApp1, string.Empty);
			break;
		

		case 2:
			OpenIAB.purchaseProduct(storein.AndroidInApp2, string.Empty);
			break;

		case 3:
			OpenIAB.purchaseProduct(storein.AndroidInApp3, string.Empty);
			break;
			
		case 4:
			OpenIAB.purchaseProduct(storein.AndroidInApp4, string.Empty);
			break;
		
		case 5:
			OpenIAB.purchaseProduct(storein.AndroidInApp5, string.Empty);
			break;

		case 6:
			// Restored items arrive through restoreSucceedEvent or through purchaseSucceededEvent
			// with typePur 6.
			OpenIAB.restoreTransactions();
			Debug.Log("Restore Event");
			break;

		case 7:
			OpenIAB.purchaseProduct(storein.AndroidInApp6, string.Empty);
			break;

		case 8:
			OpenIAB.purchaseProduct(storein.AndroidInApp7, string.Empty);
			break;
		
		case 9:
			OpenIAB.purchaseProduct(storein.AndroidInApp8, string.Empty);
			break;
		}

		
	}
}
