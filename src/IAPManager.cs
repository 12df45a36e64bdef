using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's store. Each Buy method asks the app store's billing and, once it is paid, grants the
/// product before returning, under the keys that its callers read.
/// </summary>
public class IAPManager : MonoBehaviour
{
    public void BuyRemoveAds()
    {
        if (Buy("remove_ads"))
        {
            PlayerPrefs.SetInt("RemoveAds", 1);
        }
    }

    public void Buy200Coins()
    {
        BuyCoins(200);
    }

    public void Buy500Coins()
    {
        BuyCoins(500);
    }

    public void Buy1000Coins()
    {
        BuyCoins(1000);
    }

    public void Buy2000Coins()
    {
        BuyCoins(2000);
    }

    public void Buy5000Coins()
    {
        BuyCoins(5000);
    }

    public void BuyAllcharcters()
    {
        if (Buy("unlock_all_characters"))
        {
            PlayerPrefs.SetInt("Unclock_All_Character", 1);
        }
    }

    void BuyCoins(int pack)
    {
        if (Buy("coins_" + pack))
        {
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + pack);
        }
    }

    bool Buy(string productId)
    {
        if (Billing.Purchase(productId))
        {
            return true;
        }
        Debug.Log("Purchase failed: " + productId + " was not paid.");
        return false;
    }
}
