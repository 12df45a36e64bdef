/*
 * Checks that store clicks change saved state only when Billing.Paid is true. SceneTest resets
 * Paid to false for each test, but a test that sets it keeps it for every later Play, because
 * Build does not touch it.
 */
using System.Linq;
using UnityEngine.Purchasing;
using Xunit;

// Purchases from the selection screen and the menu's in-app panel, through IAPManager.
public class StoreTests : SceneTest
{
    [Fact]
    public void BuyAllVehiclesUnlocksEveryVehicleOnlyOncePaid()
    {
        // Unpaid, so character1 stays at GetInt's default of 0.
        GameScene.Play("Selection.BuyAllCharactors");
        Assert.Equal(0, Saved("character1"));
        Assert.True(On("UnlockAllButton"));
        Billing.Paid = true;
        GameScene.Play("Selection.BuyAllCharactors");
        Assert.All(Enumerable.Range(0, 4), i => Assert.Equal(1, Saved("character" + i)));
        Assert.False(On("UnlockAllButton"));
    }

    [Fact]
    public void RemoveAdsHidesTheButtonOnlyOncePaid()
    {
        GameScene.Play("Menu.removeadd");
        Assert.True(On("RemoveAdsButton"));
        Assert.Equal(0, Saved("RemoveAds"));
        Billing.Paid = true;
        GameScene.Play("Menu.removeadd");
        Assert.False(On("RemoveAdsButton"));
        Assert.Equal(1, Saved("RemoveAds"));
        Billing.Paid = false;
        // RemoveAds is saved before Start runs, so the button is expected hidden on a fresh scene
        // without paying.
        GameScene.Play("RemoveAds=1");
        Assert.False(On("RemoveAdsButton"));
    }

    [Fact]
    public void CoinPacksChangeNothingUnpaidAndShowTheCoinsOncePaid()
    {
        // Unpaid clicks on both screens leave the saved 50 unchanged.
        GameScene.Play("Coins=50", "Selection.Add_500_Coins", "Menu.Add_500_Coins");
        Assert.Equal(50, Saved("Coins"));
        Assert.Equal("50", Text("CoinsText"));
        Billing.Paid = true;
        GameScene.Play("Coins=50", "Selection.Add_500_Coins");
        Assert.Equal("550", Text("CoinsText"));
    }

    [Theory]
    [InlineData("Selection.Add_200_Coins", 200)]
    [InlineData("Selection.Add_500_Coins", 500)]
    [InlineData("Selection.Add_1000_Coins", 1000)]
    [InlineData("Selection.Add_2000_Coins", 2000)]
    [InlineData("Selection.Add_5000_Coins", 5000)]
    [InlineData("Menu.Add_200_Coins", 200)]
    [InlineData("Menu.Add_500_Coins", 500)]
    [InlineData("Menu.Add_1000_Coins", 1000)]
    [InlineData("Menu.Add_2000_Coins", 2000)]
    [InlineData("Menu.Add_5000_Coins", 5000)]
    public void PaidCoinPacksAddTheirCoins(string click, int coins)
    {
        Billing.Paid = true;
        GameScene.Play("Coins=50", click);
        // For example, 50 saved plus the 500 pack gives 550.
        Assert.Equal(50 + coins, Saved("Coins"));
    }
}
