/// <summary>
/// Links purchasable items to store product ids and turns store results into effects on the player.
/// A success for a known product id adds that product's coins to the UserProfile object, and an
/// unknown id is ignored. A failure shows the localized PurchaseFailed text in a notification,
/// whatever the product.
/// </summary>
internal class InAppsController : UnityEngine.MonoBehaviour
{
	[System.Serializable]
	public class Product
	{
		public string	itemName;
		public string	productId;
		public int		coins;
	}

	public Product[] products;

	public string getProductId(string itemName)
	{
		var product = System.Array.Find(this.products, p => p.itemName == itemName);
		return (product != null) ? product.productId : null;
	}

	public void HandlePurchaseSucceededEvent(string productId)
	{
		var product = System.Array.Find(this.products, p => p.productId == productId);
		if (product == null)
		{
			return;
		}

		UnityEngine.GameObject.Find("UserProfile").GetComponent<UserProfileManager>().addCoin(product.coins);
	}

	public void HandlePurchaseFailedEvent(string productId)
	{
		LanguageManager lm = UnityEngine.GameObject.Find("LanguageManager").GetComponent<LanguageManager>();
		PopupManager.Instance.ShowPopup(PopupManager.PopupType.Notification, lm.getLangData("PurchaseFailed"));
	}
}
