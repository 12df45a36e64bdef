/*
 * Checks the vehicle selection screen: browsing glides the camera between markers and shows either
 * the price or the play controls, and unlocking spends saved coins. Keys passed to Play are saved
 * before any Start runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest
{
    [Fact]
    public void BrowseGlidesToALockedVehicleAndShowsItsPrice()
    {
        GameScene.Play("Selection.MoveRight", "1");
        // After the MoveRight frame and 33 more, the camera is expected between Marker0 at x 0 and
        // Marker1 at x 10.
        Assert.InRange(Position("Camera").x, 0.1f, 9.9f);
        PlayerLoop.Run(1.5f);
        // The glide clamps its elapsed time to its length, so once finished it sits exactly on the
        // marker and Equal can compare exactly.
        Assert.Equal(new Vector3(10, 0, 0), Position("Camera"));
        Assert.Equal("300", Text("PriceText"));
        Assert.True(On("PriceTag") && On("UnlockButton"));
        Assert.False(On("PlayButton"));
        Assert.Equal(1, Saved("characterIndex"));
    }

    [Fact]
    public void BrowseShowsPlayOnAnOwnedVehicleAndOnVehicleZero()
    {
        GameScene.Play("character2=1", "Selection.MoveRight", "Selection.MoveRight");
        Assert.True(On("PlayButton"));
        Assert.False(On("PriceTag"));
        Assert.Equal(2, Saved("characterIndex"));
        GameScene.Play("Selection.MoveRight", "Selection.MoveLeft");
        Assert.True(On("PlayButton"));
        Assert.False(On("PriceTag"));
        Assert.False(On("UnlockButton"));
        Assert.Equal(0, Saved("characterIndex"));
    }

    [Fact]
    public void BrowseStopsAtTheFirstAndLastVehicle()
    {
        GameScene.Play("Selection.MoveLeft", "3");
        Assert.Equal(0, Saved("characterIndex"));
        Assert.Equal(new Vector3(0, 0, 0), Position("Camera"));
        // Four MoveRight clicks from index 0 are expected to stop at 3. The extra 3 s let the
        // camera reach Marker3 at x 30.
        GameScene.Play(Enumerable.Repeat("Selection.MoveRight", 4).Append("3").ToArray());
        Assert.Equal(3, Saved("characterIndex"));
        Assert.Equal(new Vector3(30, 0, 0), Position("Camera"));
        Assert.Equal("1000", Text("PriceText"));
    }

    [Fact]
    public void UnlockSpendsCoinsOnTheVehicleInView()
    {
        // Vehicle 1 costs 300, so 500 coins leave 200.
        GameScene.Play("Coins=500", "Selection.MoveRight", "Selection.unlockCharactor");
        Assert.Equal("200", Text("CoinsText"));
        Assert.Equal(200, Saved("Coins"));
        Assert.Equal(1, Saved("character1"));
        Assert.True(On("PlayButton"));
        Assert.False(On("UnlockButton"));
    }

    [Fact]
    public void UnlockWithTooFewCoinsFailsAndChargesNothing()
    {
        // Two MoveRight clicks reach vehicle 2, which costs 500, more than the 400 saved.
        GameScene.Play("Coins=400", "Selection.MoveRight", "Selection.MoveRight", "Selection.unlockCharactor");
        Assert.True(On("PurchaseFailed"));
        Assert.Equal("400", Text("CoinsText"));
        Assert.Equal(400, Saved("Coins"));
        Assert.Equal(0, Saved("character2"));
    }

    [Fact]
    public void UnlockAllButtonHidesAtStartOnlyWhenEveryVehicleIsOwned()
    {
        GameScene.Play("character1=1", "character2=1", "character3=1");
        Assert.False(On("UnlockAllButton"));
        // character2 is left unsaved and reads 0, so the button is expected to stay.
        GameScene.Play("character1=1", "character3=1");
        Assert.True(On("UnlockAllButton"));
    }
}
