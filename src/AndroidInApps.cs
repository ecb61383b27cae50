/*
 * Sets up Google Play billing on start and turns owned products into saved PlayerPrefs flags. A
 * successful purchase and an inventory query that lists earlier purchases both write the same
 * keys, so owned items are applied again when the store reports them. A failed purchase queries
 * the inventory again, so items that are already owned still get applied. The static obj points at
 * the most recently started instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;


public class AndroidInApps : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null until the first Start has run.
	/// </summary>
	public static AndroidInApps obj = null;
	   void Start () {

		obj = this;

		var base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		GoogleIAB.init( base64EncodedPublicKey );
		
		// The handlers are subscribed before the inventory query below, so its reply has a
		// handler.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		
		string[] skus = new string[] { "com.moto.robot.pizza.delivery.noads", "com.moto.robot.pizza.delivery.unlocklevels"};
		GoogleIAB.queryInventory( skus );
	}
	
	
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if( purchase.productId == "com.moto.robot.pizza.delivery.noads")
		{
			// GameConfigs reads this flag and skips requesting or showing ads when it is 1.
			PlayerPrefs.SetInt("NoAdsBuy",1);
		}
		if( purchase.productId == "com.moto.robot.pizza.delivery.unlocklevels")
		{
			// The count is set to 20 outright rather than added to, so applying the same purchase
			// more than once has no further effect.
			PlayerPrefs.SetInt("TotalLevelsUnlocked",20);
		}
	}
	
	
	void purchaseFailedEvent( string error, int errorCode )
	{
		string[] skus = new string[] { "com.moto.robot.pizza.delivery.noads", "com.moto.robot.pizza.delivery.unlocklevels"};
		GoogleIAB.queryInventory( skus );
	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );


		// Each owned product in the reply is applied again, which restores the flags if
		// PlayerPrefs were cleared.
		foreach(GooglePurchase Google in purchases)
		{
			if( Google.productId == "com.moto.robot.pizza.delivery.noads")
			{
				PlayerPrefs.SetInt("NoAdsBuy",1);
			}
			if( Google.productId == "com.moto.robot.pizza.delivery.unlocklevels")
			{
				PlayerPrefs.SetInt("TotalLevelsUnlocked",20);
			}
		}
	}
}
