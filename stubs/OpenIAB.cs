// Stand-in for the OpenIAB billing plug-in (OnePF), which is not to be had here: a store that answers unpaid.
// Nothing is paid for its account unless a test's own call marks a SKU as paid; the licence key is never
// checked as good.
using System;
using System.Collections.Generic;

namespace OnePF
{
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }

	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public class Options
	{
		public int checkInventoryTimeoutMs;
		public int discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "google";
	}

	public class Inventory { }

	public class Purchase
	{
		public string Sku;
	}

	public static class OpenIABEventManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Inventory> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<int, string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
		public static Action<string> transactionRestoredEvent;
	}

	public static class OpenIAB
	{
		static readonly HashSet<string> mapped = new HashSet<string>();
		static readonly HashSet<string> paid = new HashSet<string>();
		static readonly HashSet<string> owned = new HashSet<string>();

		public static void mapSku(string sku, string storeName, string storeSku) { mapped.Add(sku); }

		public static void init(Options options) { OpenIABEventManager.billingSupportedEvent?.Invoke(); }

		/// <summary>Succeeds only for a mapped SKU that a test marked paid; the SKU is owned from then on.</summary>
		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (!mapped.Contains(sku) || !paid.Contains(sku))
			{
				OpenIABEventManager.purchaseFailedEvent?.Invoke(1, (mapped.Contains(sku) ? "not paid: " : "unknown SKU: ") + sku);
				return;
			}
			owned.Add(sku);
			OpenIABEventManager.purchaseSucceededEvent?.Invoke(new Purchase { Sku = sku });
		}

		/// <summary>Each owned SKU comes back through transactionRestoredEvent and purchaseSucceededEvent.</summary>
		public static void restoreTransactions()
		{
			foreach (string sku in owned)
			{
				OpenIABEventManager.transactionRestoredEvent?.Invoke(sku);
				OpenIABEventManager.purchaseSucceededEvent?.Invoke(new Purchase { Sku = sku });
			}
		}

		/// <summary>For a test's own call only: the account pays for sku.</summary>
		public static void MarkPaidForTest(string sku) { paid.Add(sku); }
	}
}
