/*
 * Runs a character selection screen in which left and right steps move a camera, by iTween,
 * between per-character target points and set the UI for the character reached. An owned character
 * gets the play button, and a locked one gets its price and the unlock button. Ownership is kept
 * in PlayerPrefs keys "character1" to "character10", the current index in "characterIndex" and the
 * coin balance in "Coins". The index counters start at 0 in Start and are stepped together by
 * MoveLeft and MoveRight, so they always hold the same value, and unlockCharactor relies on that
 * value. Purchases go through an IAPManager found in Start, so Start must run before any purchase
 * method. After a purchase the coin label is read again from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

//A Main Script that has The Logic ot Control Multiple Charectors And therir Functionalities

public class CharactorMovingScript : MonoBehaviour
{
    /// <summary>
    /// Camera destinations indexed by num, so this array needs at least as many entries as
    /// Charactors or the tween lookup goes out of range.
    /// </summary>
    public Transform[] tweenTargets;
    /// <summary>
    /// Object moved by iTween.MoveTo on every step. It is never teleported, so it ends each move at
    /// the target position after 2.5 seconds.
    /// </summary>
    public GameObject cameraTween;
    /// <summary>
    /// Hidden by charFlag at start when every character with an index of 1 or more is owned, and by
    /// unlockAllCharactors after a successful unlock-all.
    /// </summary>
    public GameObject unlockAllbtn;

    //For Providing Rotation In Game Scene And Charector selection Scene
    public GameObject RotationObj;

    // private vaiable for charector selection
    private int num;
    private int leftCont;
    private int RightCont;
    /// <summary>
    /// Step counter that bounds navigation to 0 through Charactors.Length - 1. MoveRight and
    /// MoveLeft check this value, not num, before they change anything.
    /// </summary>
    private int CharactorConter;
    public GameObject[] CharactorDetails;
    /// <summary>
    /// Shown for index 0 and for owned characters, and hidden while a locked character is on
    /// screen, so the player cannot start with a character they have not bought.
    /// </summary>
    public GameObject playButton;

    // coins,buying NPC charactor and value the charactor
    public int coins;
    /// <summary>
    /// Prices per character index. It is read with CharactorCoinsCont, which matches num, so
    /// CharactorCoins[2] is the price of the character at index 2. Entry 0 is never used as a price
    /// while navigation works, because index 0 never shows the unlock button.
    /// </summary>
    public int[] CharactorCoins;
    /// <summary>
    /// Price index, kept in step with CharactorConter and num. Start sets it to 0, and each
    /// successful MoveRight or MoveLeft adds or subtracts one, alongside the other two counters.
    /// </summary>
    private int CharactorCoinsCont;
    public GameObject unlockButton;

    //display the coins
    public Text coinsText;
    /// <summary>
    /// Its Text component receives the price of the locked character in view. It is shown together
    /// with pricetage and cleared at the start of every step.
    /// </summary>
    public GameObject DontEnoughCoins;

    //value of Charactor ische change ky to handle the UI
    public GameObject pricetage;

    //charector Array
    public GameObject[] Charactors;
    /// <summary>
    /// Activated only when unlockCharactor finds too few coins. Nothing in this class deactivates
    /// it again.
    /// </summary>
    public GameObject purchasedFailed;

    /// <summary>
    /// Deactivated whenever navigation lands on index 0.
    /// </summary>
    public GameObject BuyVehiclesButton;

    public int speed = 10;

    /// <summary>
    /// Found once in Start with FindObjectOfType. If no IAPManager is in the scene this stays null,
    /// and every purchase method below then throws when called.
    /// </summary>
    IAPManager iap;

    //list of Charactor is set to 10

    public static bool[] CharactorUnlockFlag = { true, false, false, false, false, false, false, false, false, false };
    /// <summary>
    /// Sets the starting state: index 0 selected, balance loaded, price UI hidden and play shown.
    /// The counters are zeroed here, so the screen always opens on the first character no matter
    /// what was selected before.
    /// </summary>
    private void Start()
    {
        // Runs before iap is assigned, which works because charFlag only reads PlayerPrefs and
        // toggles a button.
        charFlag();
        iap = FindObjectOfType<IAPManager>();
        RotationObj.gameObject.SetActive(true);
        // Forces the stored selection back to character 0 on every load, overwriting whatever a
        // previous session saved.
        PlayerPrefs.SetInt("characterIndex", 0);
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first launch starts with 0 coins.
        coins = PlayerPrefs.GetInt("Coins");
        coinsText.text = coins.ToString();
        DontEnoughCoins.gameObject.SetActive(false);
        pricetage.gameObject.SetActive(false);
        unlockButton.gameObject.SetActive(false);
        playButton.gameObject.SetActive(true);
        CharactorCoinsCont = 0;

        num = 0;
        PlayerPrefs.SetInt("characterIndex", num);
    }

    private void Update()
    {
    }

    //Function to check All Charactor Purchase get True

    public bool charactorCheckFlag()
    {
        // Starts at 1 because index 0 is the default character and has no ownership key. With one
        // or zero entries in Charactors the loop body never runs and the method returns true.
        for (int i = 1; i < Charactors.Length; i++)
        {
            Debug.Log("Character " + i + " : State" + PlayerPrefs.GetInt("character" + i.ToString()));
            // A missing key reads as 0, so a character that was never bought counts as not
            // purchased. Any nonzero stored value counts as purchased, and the first 0 ends the
            // check early.
            if (PlayerPrefs.GetInt("character" + i.ToString()) == 0)
            {
                Debug.Log("All Characters Are not Purchaseed.");
                return false;
            }
        }

        Debug.Log("All Characters Are Purchaseed.");
        return true;
    }

    //get bool  all chhaector
    public void charFlag()
    {
        // When every paid character is owned there is nothing left to unlock in bulk, so the
        // unlock-all button is removed. Otherwise it is left as it was.
        if (charactorCheckFlag())
        {
            unlockAllbtn.SetActive(false);
        }
    }

    // right click no of click kitna oper click  require ho vo
    public void MoveRight()
    {
        // Stops at the last index. With 10 characters CharactorConter can reach 9, and a tenth
        // right step does nothing at all, including no tween.
        if (CharactorConter < Charactors.Length - 1)
        {
            // Clears the price UI of the previous character first, so only the switch below
            // decides what shows for the new one.
            DontEnoughCoins.gameObject.SetActive(false);
            pricetage.gameObject.SetActive(false);
            // All three counters advance together here. That keeps CharactorCoinsCont equal to
            // num, which unlockCharactor uses as the price index.
            CharactorCoinsCont++;
            CharactorConter++;

            // Because of the guard above, num is below Length - 1 whenever this runs, so it always
            // takes the increment branch. For example, 3 becomes 4.
            if (num >= Charactors.Length - 1)
            {
                num = 0;
            }
            else
            {
                num = num + 1;
            }

            // Stored before the ownership check, so "characterIndex" holds num even for a locked
            // character. The owned branches below write the same value again.
            PlayerPrefs.SetInt("characterIndex", num);

            // Starts a 2.5-second eased move of cameraTween to the new character's target. A new
            // step started during a move issues another MoveTo toward the newer target.
            iTween.MoveTo(cameraTween, iTween.Hash("position", tweenTargets[num].transform.position, "time", 2.5f, "easeType",
                iTween.EaseType.easeInOutSine));
            // Cases 1 to 10 differ only in the key they read. The UI for each index is chosen by
            // whether "character" plus that index is stored as 1.
            switch (num)
            {
                // The default character needs no purchase, so play is shown without reading any
                // ownership key.
                case 0:
                    BuyVehiclesButton.gameObject.SetActive(false);
                    playButton.gameObject.SetActive(true);

                    break;

                case 1:
                    // Only the exact value 1 counts as owned here, while charactorCheckFlag
                    // accepts any nonzero value.
                    if (PlayerPrefs.GetInt("character1") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        // Writes the price into DontEnoughCoins' Text. For example, if
                        // CharactorCoins is {0, 200, 500}, stepping to index 2 shows "500".
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 2:
                    if (PlayerPrefs.GetInt("character2") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 3:
                    if (PlayerPrefs.GetInt("character3") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 4:
                    if (PlayerPrefs.GetInt("character4") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 5:
                    if (PlayerPrefs.GetInt("character5") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 6:
                    if (PlayerPrefs.GetInt("character6") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 7:
                    if (PlayerPrefs.GetInt("character7") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 8:
                    if (PlayerPrefs.GetInt("character8") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 9:
                    if (PlayerPrefs.GetInt("character9") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;
                // num never exceeds Charactors.Length - 1, so this case runs only when Charactors
                // has 11 or more entries.
                case 10:
                    if (PlayerPrefs.GetInt("character10") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;
            }
        }
    }

    public void MoveLeft()
    {
        // Mirrors MoveRight: nothing happens at index 0, so a left step there neither moves the
        // camera nor changes the UI.
        if (CharactorConter > 0)
        {
            DontEnoughCoins.gameObject.SetActive(false);
            pricetage.gameObject.SetActive(false);
            // Decremented together with the other two counters, so the price index still matches
            // num after a left step.
            CharactorCoinsCont--;
            CharactorConter--;
            // num is at least 1 whenever the guard passes, since it moves in step with
            // CharactorConter. It therefore takes the decrement branch, and 4 becomes 3.
            if (num < 0)
            {
                num = Charactors.Length - 1;
            }
            else
            {
                num = num - 1;
            }

            // Like MoveRight, this records num before the ownership of the character is known.
            PlayerPrefs.SetInt("characterIndex", num);

            iTween.MoveTo(cameraTween, iTween.Hash("position", tweenTargets[num].transform.position, "time", 2.5f, "easeType",
                iTween.EaseType.easeInOutSine));
            switch (num)
            {
                case 0:
                    // Unlike MoveRight's case 0, this also hides the unlock button, so leaving a
                    // locked character for index 0 clears it.
                    BuyVehiclesButton.gameObject.SetActive(false);
                    unlockButton.gameObject.SetActive(false);
                    playButton.gameObject.SetActive(true);

                    break;

                case 1:
                    // Same ownership test as in MoveRight. A value other than 1 leaves the
                    // character locked and shows its price.
                    if (PlayerPrefs.GetInt("character1") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        // Shows the price from CharactorCoins at the index just reached, because
                        // CharactorCoinsCont was decremented before this runs.
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 2:
                    if (PlayerPrefs.GetInt("character2") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 3:
                    if (PlayerPrefs.GetInt("character3") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 4:
                    if (PlayerPrefs.GetInt("character4") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 5:
                    if (PlayerPrefs.GetInt("character5") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 6:
                    if (PlayerPrefs.GetInt("character6") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }
                    break;

                case 7:
                    if (PlayerPrefs.GetInt("character7") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 8:
                    if (PlayerPrefs.GetInt("character8") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;

                case 9:
                    if (PlayerPrefs.GetInt("character9") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;
                // As in MoveRight, this case runs only when Charactors has at least 11 entries.
                case 10:
                    if (PlayerPrefs.GetInt("character10") == 1)
                    {
                        Debug.Log("Selected bus in player prefs" + num);
                        PlayerPrefs.SetInt("characterIndex", num);
                        unlockButton.gameObject.SetActive(false);
                        playButton.gameObject.SetActive(true);
                    }
                    else
                    {
                        DontEnoughCoins.gameObject.SetActive(true);
                        pricetage.gameObject.SetActive(true);
                        DontEnoughCoins.GetComponent<Text>().text = CharactorCoins[CharactorCoinsCont].ToString();
                        playButton.gameObject.SetActive(false);
                        unlockButton.gameObject.SetActive(true);
                    }

                    break;
            }
        }
    }

    public void unlockCharactor()
    {
        // The price is taken at CharactorCoinsCont, the character currently on screen. For
        // example, with 300 coins and a price of 250 the purchase succeeds and 50 coins are left.
        if (coins >= CharactorCoins[CharactorCoinsCont])
        {
            // Deducts in memory first. The balance reaches PlayerPrefs only further down, after
            // the ownership key is written.
            coins = coins - CharactorCoins[CharactorCoinsCont];
            coinsText.text = coins.ToString();

            // CharactorUnlockFlag is static and holds 10 entries, so this index must stay below
            // 10. The flag lasts for the running session and is not stored in PlayerPrefs.
            CharactorUnlockFlag[CharactorCoinsCont] = true;
            // Buying a character also selects it.
            PlayerPrefs.SetInt("characterIndex", num);
            Debug.Log("Character Purchased : " + num);
            // Maps num to its ownership key. At num 0 no branch matches, so only the coins, the UI
            // and the session flag change.
            if (num == 1)
            {
                PlayerPrefs.SetInt("character1", 1);
            }
            else if (num == 2)
            {
                PlayerPrefs.SetInt("character2", 1);
            }
            else if (num == 3)
            {
                PlayerPrefs.SetInt("character3", 1);
            }
            else if (num == 4)
            {
                PlayerPrefs.SetInt("character4", 1);
            }
            else if (num == 5)
            {
                PlayerPrefs.SetInt("character5", 1);
            }
            else if (num == 6)
            {
                PlayerPrefs.SetInt("character6", 1);
            }
            else if (num == 7)
            {
                PlayerPrefs.SetInt("character7", 1);
            }
            else if (num == 8)
            {
                PlayerPrefs.SetInt("character8", 1);
            }
            else if (num == 9)
            {
                PlayerPrefs.SetInt("character9", 1);
            }
            else if (num == 10)
            {
                PlayerPrefs.SetInt("character10", 1);
            }

            Debug.Log("number of ch" + num);
            // Swaps the purchase UI for play at once, without a new MoveRight or MoveLeft, because
            // the character on screen is now owned.
            playButton.gameObject.SetActive(true);
            pricetage.gameObject.SetActive(false);
            // Persists the reduced balance, so UpdateCoinsText and later sessions read the new
            // amount.
            PlayerPrefs.SetInt("Coins", coins);
            unlockButton.gameObject.SetActive(false);
        }
        else
        {
            // No coins are deducted and no key is written, so the character stays locked.
            purchasedFailed.SetActive(true);
        }
    }

    public void BuyAllCharactors()
    {
        // The flag that unlockAllCharactors checks is not written anywhere in this class. If it is
        // not yet 1 when this call returns, the next line changes nothing.
        iap.BuyAllcharcters();
        // Called right after the purchase request, so it only takes effect if the request has
        // already stored the unlock-all flag.
        unlockAllCharactors();
        
    }

    public void unlockAllCharactors()
    {
        // Acts only when "Unclock_All_Character" is stored as 1. With any other value, including a
        // missing key, the loop does not run.
        if (PlayerPrefs.GetInt("Unclock_All_Character") == 1)
        {
            // Runs from index 0 to Charactors.Length - 1. With 10 characters it writes
            // "character0" to "character9".
            for (int i = 0; i < Charactors.Length; i++)
            {
                // Builds the same key format that MoveRight, MoveLeft and charactorCheckFlag read,
                // for example "character3".
                string prefsString = "character" + i.ToString();

                PlayerPrefs.SetInt(prefsString, 1);
                Debug.Log(PlayerPrefs.GetInt(prefsString));
                // The left-then-right pair runs the switch again, so the buttons for the current
                // character match the newly written keys. At an index of 1 or more it ends where
                // it started, for example 4 to 3 to 4. At index 0 the left step is ignored, so the
                // first pass ends on index 1.
                MoveLeft();
                MoveRight();

                // Hidden inside the loop, so it is hidden as soon as one pass runs, which needs at
                // least one entry in Charactors.
                unlockAllbtn.gameObject.SetActive(false);
            }
        }
    }


    //This Function will contains the 200 worth of the coins
    public void Add_200_Coins()
    {
        // The balance is read back from PlayerPrefs straight after the request, so the label shows
        // whatever is stored when Buy200Coins returns. The same applies to the other coin methods
        // below.
        iap.Buy200Coins();
        UpdateCoinsText();
    }

    //This Function will contains the 500 worth of the coins
    public void Add_500_Coins()
    {
        iap.Buy500Coins();
        UpdateCoinsText();
    }
    //This Function will contains the 1000 worth of the coins
    public void Add_1000_Coins()
    {
        iap.Buy1000Coins();
        UpdateCoinsText();
    }
    //This Function will contains the 2000 worth of the coins
    public void Add_2000_Coins()
    {
        iap.Buy2000Coins();
        UpdateCoinsText();
    }
    //This Function will contains the 5000 worth of the coins
    public void Add_5000_Coins()
    {
        iap.Buy5000Coins();
        UpdateCoinsText();
    }
    /// <summary>
    /// Any code that changes "Coins" outside this class can call this afterwards to bring the label
    /// up to date.
    /// </summary>
    public void UpdateCoinsText()
    {
        // Replaces the in-memory balance with the stored one, so unlockCharactor then checks
        // prices against the persisted amount.
        this.coins = PlayerPrefs.GetInt("Coins");
        coinsText.text = coins.ToString();
    }
}
