/*
 * Drives the tutorial and fight objects of the scene. Each GameScene.Play builds a new scene and
 * runs its steps. PlayerLoop.Run, PlayerLoop.Frame and direct SendMessage calls continue the scene
 * already built, so a test can check a state and then go on from it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : SceneTest
{
    const string Rig = "CF2-UFE-HACK-4-Buttons-Rig(Clone)";

    static Animator EnemyAnimator => GameScene.Find("Enemy").GetComponent<Animator>();

    [Fact]
    public void TutorialShowsHintsInTurnAndCompletes()
    {
        GameScene.Play("0.5");
        Assert.True(On("TutorialPanel"));
        Assert.False(On("Hint0"));
        GameScene.Play("1", "Guide.GuidOneClose", "5");
        Assert.False(On("Hint0"));
        Assert.False(On("Hint1"));
        // Continues the same scene; one more second is expected to bring Hint1 on.
        PlayerLoop.Run(1);
        Assert.True(On("Hint1"));
        GameScene.Find("Guide").SendMessage("GuidTwoClose");
        PlayerLoop.Run(2.5f);
        Assert.False(On("Hint1"));
        Assert.Equal(0, Saved("TutorialCompleted"));
        // TutorialCompleted is expected to change from 0 to 1 only in this last half second, 3 s
        // after the second hint was closed.
        PlayerLoop.Run(0.5f);
        Assert.Equal(1, Saved("TutorialCompleted"));
    }

    [Fact]
    public void CompletedTutorialShowsNoPanelAndNoHint()
    {
        GameScene.Play("TutorialCompleted=1", "2");
        Assert.False(On("TutorialPanel"));
        Assert.False(On("Hint0"));
    }

    [Fact]
    public void FighterButtonsSetTriggersAndThrowTowardTheEnemy()
    {
        GameScene.Play("Player.B1", "Player.B2", "Player.B3", "Player.B4");
        Assert.Equal(new[] { "Punch", "LowKick", "HighKick", "Throw" }, GameScene.Find("Player").GetComponent<Animator>().triggers);
        // Origin (0, 1, 2) to Enemy (4, 0, 0) is (4, -1, -2). Multiplied by 5 and by 1/32 this
        // gives (0.625, -0.15625, -0.3125), so the clone is expected at (0.625, 0.84375, 1.6875)
        // after one frame.
        Assert.Equal(Position("ProjectileOrigin") + (Position("Enemy") - Position("ProjectileOrigin")) * 5 * Time.deltaTime, Position("Projectile(Clone)"));
    }

    [Fact]
    public void TouchingTheEnemySetsOneOfTheHitReactions()
    {
        GameScene.Play(Enumerable.Repeat("Player.OnCollisionEnter:Enemy", 60).ToArray());
        Assert.Equal(60, EnemyAnimator.triggers.Count);
        Assert.Equal(new[] { "chesthit", "facehit", "foothit" }, EnemyAnimator.triggers.Distinct().OrderBy(t => t));
        // A new Play rebuilds the Enemy with no triggers, so the empty check covers the crate hit
        // alone.
        GameScene.Play("Player.OnCollisionEnter:Crate");
        Assert.Empty(EnemyAnimator.triggers);
    }

    [Fact]
    public void TouchingAPropPushesItAndNothingElse()
    {
        GameScene.Play("Player.OnCollisionEnter:Crate");
        var crate = GameScene.Find("Crate").GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(-3, 3, 0), crate.force);
        Assert.Equal(Position("Crate"), crate.forcePosition);
        GameScene.Play();
        GameScene.Find("Crate").tag = "Untagged";
        // Sent directly, with no frame after. The crate was retagged first, so it no longer
        // carries the "props" tag.
        GameScene.Find("Player").SendMessage("OnCollisionEnter", new Collision(GameScene.Find("Crate")));
        Assert.Equal(default(Vector3), GameScene.Find("Crate").GetComponent<Rigidbody>().force);
    }

    [Fact]
    public void ControlsAreHiddenOncePerEnable()
    {
        GameScene.Play();
        Assert.False(On("ControlsCF"));
        GameScene.Find("ControlsCF").SetActive(true);
        PlayerLoop.Frame();
        Assert.True(On("ControlsCF"));
        // Off and then on calls OnDisable and then OnEnable a second time; Awake does not repeat
        // because awake stays set.
        GameScene.Find("HideControls").SetActive(false);
        GameScene.Find("HideControls").SetActive(true);
        PlayerLoop.Frame();
        Assert.False(On("ControlsCF"));
    }

    [Fact]
    public void RigTurnsOffAndBackOn()
    {
        GameScene.Play("Controls.trunOff", "Controls.trunOff");
        Assert.False(On(Rig));
        GameScene.Play("Controls.trunOff", "Controls.trunOff", "Controls.turnOn");
        Assert.True(On(Rig));
    }
}
