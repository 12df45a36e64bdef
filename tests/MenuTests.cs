/*
 * Checks the menu panels, the weapon and cube carousels, the canvas, the sky and the spinner.
 * Every GameScene.Play starts from a new scene, so each list of clicks counts from the built
 * state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MenuShowsSavedCoinsAndSwitchesPanels()
    {
        // The value is saved before the first frame, so Start can already show 70.
        GameScene.Play("Coins=70");
        Assert.Equal("70", Text("MenuCoins"));
        Assert.True(On("CharacterSelection"));
        Assert.False(On("InApp"));
        GameScene.Play("Menu.inAppfun");
        Assert.True(On("InApp"));
        Assert.False(On("CharacterSelection"));
        GameScene.Play("Menu.inAppfun", "Menu.back");
        Assert.False(On("InApp"));
        Assert.True(On("CharacterSelection"));
        GameScene.Play("Menu.OnPlayClick");
        Assert.False(On("MainMenu"));
        Assert.True(On("ModeSelection"));
        GameScene.Play("Menu.OnPlayClick", "Menu.OnCrossClick");
        Assert.True(On("MainMenu"));
        Assert.False(On("ModeSelection"));
    }

    [Fact]
    public void WeaponCarouselSavesIndexAndPriceAndShowsTheWeapon()
    {
        GameScene.Play();
        Assert.Equal("1", Text("PriceLabel"));
        // From weapon 0: next, next, then back leaves index 1.
        GameScene.Play("Weapons.NextMyNewCharacter", "Weapons.NextMyNewCharacter", "Weapons.PreviousMyNewCharacter");
        Assert.Equal(1, Saved("DisIndex"));
        Assert.Equal(300, Saved("Price"));
        Assert.True(On("Weapon1"));
        Assert.False(On("Weapon0") || On("Weapon2"));
        Assert.Equal("300", Text("PriceLabel"));
    }

    [Fact]
    public void WeaponCarouselStopsAtTheFirstAndLastWeapon()
    {
        GameScene.Play("Weapons.PreviousMyNewCharacter");
        Assert.False(PlayerPrefs.Saved.ContainsKey("DisIndex"));
        // Twelve clicks from index 0 would reach 12, so the expected 11 means the carousel holds
        // at the last of the twelve weapons.
        GameScene.Play(Enumerable.Repeat("Weapons.NextMyNewCharacter", 12).ToArray());
        Assert.Equal(11, Saved("DisIndex"));
        Assert.Equal(3300, Saved("Price"));
        Assert.True(On("Weapon11"));
    }

    [Fact]
    public void CubeCarouselShowsOneCubeAndStopsAtTheEnds()
    {
        GameScene.Play("Cubes.NextCube");
        Assert.Equal(1, Saved("Index"));
        Assert.False(On("Cube0"));
        Assert.True(On("Cube1"));
        GameScene.Play("Cubes.NextCube", "Cubes.NextCube", "Cubes.NextCube");
        Assert.Equal(2, Saved("Index"));
        Assert.False(On("Cube1"));
        Assert.True(On("Cube2"));
        // From Cube0: next goes to 1, back goes to 0, and a second back stays at 0.
        GameScene.Play("Cubes.NextCube", "Cubes.PreviousCube", "Cubes.PreviousCube");
        Assert.Equal(0, Saved("Index"));
        Assert.True(On("Cube0"));
        Assert.False(On("Cube1"));
    }

    [Fact]
    public void CanvasDrawsOnTopAfterStart()
    {
        GameScene.Play();
        // Play() with no steps still runs one frame, and that frame is where Start runs.
        Assert.Equal(100, GameScene.Find("Canvas").GetComponent<Canvas>().sortingOrder);
    }

    [Fact]
    public void TappingTheSkyMakesNightTheSkybox()
    {
        GameScene.Play("Sky.OnMouseDown");
        Assert.Equal("Night", RenderSettings.skybox.name);
    }

    [Fact]
    public void SpinnerTurnsAboutZAtAHundredDegreesASecond()
    {
        GameScene.Play("1");
        // Play("1") runs 1 + 32 + 1 = 34 frames. At 100 degrees a second and 1/32 s a frame that
        // comes to 106.25, which is inside the range.
        Assert.InRange(GameScene.Find("Spinner").transform.eulerAngles.z, 95f, 110f);
    }
}
