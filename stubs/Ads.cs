// Stand-ins for the ad and billing plug-ins (Unity Ads, Prime31 AdMob and Google in-app billing):
// services that are not rebuilt. No real ad is shown and nothing is bought: the store answers unpaid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Show () { Debug.Log ("Advertisement: video ad shown"); }
	}
}

namespace Prime31 {

	public static class AdMobAndroid {
		internal static bool interstitialLoaded;

		public static void requestInterstital (string adUnitId) { interstitialLoaded = true; }

		public static bool isInterstitalReady () { return interstitialLoaded; }

		public static void displayInterstital () {
			Debug.Log ("AdMobAndroid: interstitial shown");
			interstitialLoaded = false;
		}
	}

	public record GooglePurchase {
		public string productId;
	}

	public record GoogleSkuInfo {
		public string productId;
	}

	public static class GoogleIABManager {
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	/// <summary>
	/// The store answers unpaid: only a test's own call to markBoughtForTest makes a product bought.
	/// </summary>
	public static class GoogleIAB {
		internal static HashSet<string> bought = new HashSet<string> ();

		public static void markBoughtForTest (string sku) { bought.Add (sku); }

		public static void init (string publicKey) { }

		public static void queryInventory (string[] skus) {
			GoogleIABManager.queryInventorySucceededEvent?.Invoke (
				skus.Where (bought.Contains).Select (s => new GooglePurchase { productId = s }).ToList (),
				skus.Select (s => new GoogleSkuInfo { productId = s }).ToList ());
		}

		public static void purchaseProduct (string sku) {
			if (bought.Contains (sku))
				GoogleIABManager.purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = sku });
			else
				GoogleIABManager.purchaseFailedEvent?.Invoke ("unpaid: the stand-in store sells nothing", 6);
		}
	}

	public static class Utils {
		public static void logObject (IEnumerable list) {
			foreach (object item in list)
				Debug.Log (item);
		}
	}
}
