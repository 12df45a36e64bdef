/*
 * Builds one fixed scene in code, drives it with scripted steps and reports what it ends up
 * showing. Build empties PlayerLoop and PlayerPrefs, creates every GameObject with its components,
 * wires the scripts' fields and then records each object's position in builtAt. Play calls Build,
 * saves the Key=Value arguments, runs a first frame, and follows every step with one more frame.
 * Describe walks PlayerLoop.Objects in creation order and reports what differs from the built
 * state, so it means something only after Build or Play.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the game's scene in code, wired as the Inspector would, runs its
/// frames, sends the clicks, and tells what the scene shows.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Positions as they stood when Build finished. Describe prints a position only when it differs
    /// from the entry here. Objects made later, such as an instantiated "(Clone)", have no entry
    /// and always print one.
    /// </summary>
    static readonly Dictionary<GameObject, Vector3> builtAt = new Dictionary<GameObject, Vector3>();

    /// <summary>
    /// Searches every object, active or not, unlike GameObject.Find. Among equal names the first
    /// one made wins. A name that matches nothing makes First throw InvalidOperationException.
    /// </summary>
    public static GameObject Find(string name)
    {
        return PlayerLoop.Objects.First(o => o.name == name);
    }

    /// <summary>
    /// The GameObject constructor already appends the object to PlayerLoop.Objects. A behaviour
    /// added later to an object made inactive gets no Awake or OnEnable until the object is turned
    /// on, because Attach enables behaviours only on an active object.
    /// </summary>
    static GameObject Make(string name, bool active = true, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.SetActive(active);
        return made;
    }

    static T Make<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }

    /// <summary>
    /// Components go onto active objects, so each script's Awake and OnEnable run inside
    /// AddComponent, before the field assignments that follow it. Start waits for the first
    /// PlayerLoop.Frame, by which time all the wiring is done.
    /// </summary>
    public static void Build()
    {
        // Both are static, so without these two calls an earlier Play's objects, waiting
        // coroutines, skybox and saved keys would carry into this scene.
        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();

        // The vehicle selection screen.
        var camera = Make("Camera");
        // Four markers at x = 0, 10, 20 and 30, one for each vehicle made below.
        var markers = Enumerable.Range(0, 4).Select(i => Make("Marker" + i).transform).ToArray();
        for (int i = 0; i < markers.Length; i++)
            markers[i].position = new Vector3(10 * i, 0, 0);
        var vehicles = Enumerable.Range(0, 4).Select(i => Make("Vehicle" + i)).ToArray();
        var coinsText = Make<Text>("CoinsText");
        var priceText = Make<Text>("PriceText").gameObject;
        var priceTag = Make("PriceTag");
        var unlockButton = Make("UnlockButton");
        var playButton = Make("PlayButton");
        var purchaseFailed = Make("PurchaseFailed", false);
        var buyVehiclesButton = Make("BuyVehiclesButton");
        var unlockAllButton = Make("UnlockAllButton");
        var turntable = Make("Turntable");
        Make<IAPManager>("IAP");
        var selection = Make<CharactorMovingScript>("Selection");
        selection.cameraTween = camera;
        selection.tweenTargets = markers;
        selection.Charactors = vehicles;
        // Prices by vehicle index, in the same order as Vehicle0 to Vehicle3.
        selection.CharactorCoins = new[] { 0, 300, 500, 1000 };
        selection.coinsText = coinsText;
        selection.DontEnoughCoins = priceText;
        selection.pricetage = priceTag;
        selection.unlockButton = unlockButton;
        selection.playButton = playButton;
        selection.purchasedFailed = purchaseFailed;
        selection.BuyVehiclesButton = buyVehiclesButton;
        selection.unlockAllbtn = unlockAllButton;
        selection.RotationObj = turntable;

        // The menu with its in-app panel.
        var characterSelection = Make("CharacterSelection");
        var mainMenu = Make("MainMenu");
        var modeSelection = Make("ModeSelection", false);
        var inApp = Make("InApp");
        var menuCoins = Make<Text>("MenuCoins");
        var removeAdsButton = Make("RemoveAdsButton");
        var menu = Make<inAppHandler>("Menu");
        menu.chSelection = characterSelection;
        menu.mainmenu = mainMenu;
        menu.ModeSelection = modeSelection;
        menu.inapp = inApp;
        menu.coinst = menuCoins;
        menu.addbutton = removeAdsButton;

        // The carousels, the price label, the canvas, the sky, the spinner and the entry.
        var weapons = Enumerable.Range(0, 12).Select(i => Make("Weapon" + i)).ToList();
        Make<MyCharactors>("Weapons").weaponsList = weapons;
        var priceLabel = Make<Text>("PriceLabel");
        priceLabel.gameObject.AddComponent<Price_Player>();
        var cubes = Make("Cubes");
        for (int i = 0; i < 3; i++)
            Make("Cube" + i, i == 0).transform.SetParent(cubes.transform);
        cubes.AddComponent<NewBehaviourScript1>();
        var canvas = Make<Canvas>("Canvas");
        canvas.gameObject.AddComponent<SortScript>().cv = canvas;
        Make<skyboxtest>("Sky").skybox1 = new Material { name = "Night" };
        Make<roatation>("Spinner");
        Make<AudioSource>("Entry").gameObject.AddComponent<EntryAnimationController>();

        // The tutorial.
        var hints = Enumerable.Range(0, 3).Select(i => Make("Hint" + i, false)).ToArray();
        Make<GameplayUserGuide>("Guide").guide = hints;
        var tutorialPanel = Make("TutorialPanel");
        Make<PlayerTutorial>("Tutorial").tutorialPanel = tutorialPanel;

        // The fight.
        var projectile = Make("Projectile");
        var projectileOrigin = Make("ProjectileOrigin");
        projectileOrigin.transform.position = new Vector3(0, 1, 2);
        var player = Make<Animator>("Player").gameObject;
        var fighter = player.AddComponent<TutorialCharacterController>();
        fighter.projectile = projectile;
        fighter.proj_Origon = projectileOrigin.transform;
        player.AddComponent<PropsEffect>();
        Make("Enemy", true, "Enemy").AddComponent<Animator>().transform.position = new Vector3(4, 0, 0);
        Make("Crate", true, "props").AddComponent<Rigidbody>();

        // The controls rig.
        Make("ControlsCF", true, "cf2");
        Make<HandleCF>("HideControls");
        Make("CF2-UFE-HACK-4-Buttons-Rig(Clone)");
        Make<Referenceobj>("Controls");

        // Recorded last, after every Awake and OnEnable has run during AddComponent, so anything
        // those calls moved counts as built and prints no position.
        builtAt.Clear();
        foreach (var built in PlayerLoop.Objects)
            builtAt[built] = built.transform.position;
    }

    /// <summary>
    /// Builds the scene, saves each Key=Value, runs one frame, then each step followed by a frame:
    /// a number of seconds of frames, Object.Method (a click), or Object.OnCollisionEnter:Other.
    /// </summary>
    public static void Play(params string[] args)
    {
        Build();
        // Keys are saved before the first frame, so Start already reads them. A value that is not
        // an integer makes int.Parse throw.
        foreach (var pair in args.Where(a => a.Contains('=')).Select(a => a.Split('=')))
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1], CultureInfo.InvariantCulture));
        PlayerLoop.Frame();
        foreach (var step in args.Where(a => !a.Contains('=')))
        {
            // A numeric step runs that many seconds of frames. For example, "0.5" rounds to 16
            // frames of 1/32 s, and the frame after the step makes 17.
            if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                PlayerLoop.Run(seconds);
            }
            else
            {
                // "Player.OnCollisionEnter:Enemy" splits into Player, OnCollisionEnter and Enemy,
                // so the message carries a Collision with the Enemy object. "Menu.back" has only
                // two parts and sends null.
                var parts = step.Split('.', ':');
                Find(parts[0]).SendMessage(parts[1], parts.Length > 2 ? new Collision(Find(parts[2])) : null);
            }
            PlayerLoop.Frame();
        }
    }

    /// <summary>
    /// One line a GameObject, in the order built, then the skybox and the saved keys.
    /// </summary>
    public static IEnumerable<string> Describe()
    {
        foreach (var shown in PlayerLoop.Objects)
        {
            var line = shown.name + (shown.activeSelf ? " on" : " off");
            var text = shown.GetComponent<Text>();
            if (text != null)
                line += " text=\"" + text.text + "\"";
            // For example, the Camera after a finished MoveRight glide prints position=(10, 0, 0).
            if (!builtAt.TryGetValue(shown, out var position) || !position.Equals(shown.transform.position))
                line += " position=" + shown.transform.position;
            if (!shown.transform.eulerAngles.Equals(default(Vector3)))
                line += " angles=" + shown.transform.eulerAngles;
            var animator = shown.GetComponent<Animator>();
            if (animator != null && animator.triggers.Count > 0)
                line += " triggers=" + string.Join(",", animator.triggers);
            var body = shown.GetComponent<Rigidbody>();
            if (body != null && !body.force.Equals(default(Vector3)))
                line += " force=" + body.force + " at " + body.forcePosition;
            var canvas = shown.GetComponent<Canvas>();
            if (canvas != null)
                line += " sortingOrder=" + canvas.sortingOrder;
            yield return line;
        }
        if (RenderSettings.skybox != null)
            yield return "skybox " + RenderSettings.skybox.name;
        // Saved is sorted by ordinal key, so the keys print in the same order on every run.
        foreach (var saved in PlayerPrefs.Saved)
            yield return saved.Key + "=" + saved.Value;
    }
}
