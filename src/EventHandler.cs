/*
 * Forwards purchase and credit callbacks to scene objects found by name on each call: purchase
 * results reach InAppsController as a product id, and credits raise a localized popup and become
 * coins on the user profile.
 */
using System;
using UnityEngine;
using LitJson;



public class EventHandler  : MonoBehaviour
{


void onPurchaseSucceeded (string itemName)

{

	Debug.Log ("Purchase succeeded: " + itemName);

	InAppsController ipc	=	GameObject.Find("InAppsPurchaseControllers").GetComponent<InAppsController>();
	// The item name is mapped to a product id before the controller is told of the result.
	string			 pI =	ipc.getProductId(itemName);
	ipc.HandlePurchaseSucceededEvent(pI);

}

void onPurchaseFailed (string itemName)

{

	Debug.Log ("Purchase failed: " + itemName);

	InAppsController ipc	=	GameObject.Find("InAppsPurchaseControllers").GetComponent<InAppsController>();
	string			 pI =	ipc.getProductId(itemName);
	Debug.Log ("**** productId: " + pI);
	ipc.HandlePurchaseFailedEvent(pI);
}

void onCreditsRecieved(int credits)
{
	Debug.Log ("onCreditReceived >>>> " + credits);

	LanguageManager lm = GameObject.Find ("LanguageManager").GetComponent<LanguageManager> ();

    PopupManager.Instance.ShowPopup(PopupManager.PopupType.Notification, lm.getLangData("TapjoyPointReward1")+credits+lm.getLangData("TapjoyPointReward2"));
	
	UserProfileManager target = GameObject.Find("UserProfile").GetComponent<UserProfileManager>();
	Debug.Log (">>>>>> Muneris: Add Points:"+credits);
	target.addCoin(credits);
}
}
