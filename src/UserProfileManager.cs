/// <summary>
/// Holds the player's coins; addCoin adds an amount and logs the new total.
/// </summary>
internal class UserProfileManager : UnityEngine.MonoBehaviour
{
	public int coins;

	public void addCoin(int amount)
	{
		this.coins += amount;
		UnityEngine.Debug.Log("Coins: " + this.coins);
	}
}
