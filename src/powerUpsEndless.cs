/*
 * Runs the endless mode's coin balance and shop. The balance is stored in PlayerPrefs under
 * "my_coins", and Update moves the on-screen number toward it step by step. Paid power-ups take
 * coins when switched on and give them back when switched off. Characters, weapons and clothing
 * sets are bought or selected here, with ownership flags ("w", "ch", "cl" keys) and the current
 * choices ("c_char", "c_weapon", "c_cloth") saved in PlayerPrefs. Start reads these back, hides
 * the price tags of owned items and reapplies the saved choices. Any purchase the player cannot
 * afford opens the store panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The public fields are meant to be assigned in the Unity inspector; most index-based arrays below
/// assume six characters or six weapons in a fixed order.
/// </summary>
[System.Serializable]
public class powerUpsEndless : MonoBehaviour 
{
    /// <summary>
    /// Plays for every power-up toggle, whether the player is buying it or refunding it.
    /// </summary>
    public AudioSource sfxPower1;
    /// <summary>
    /// Indexed by weapon number, so it must hold one source for each weapon index passed to
    /// changeWeapon.
    /// </summary>
    public AudioSource[] sfxWeapons;
    public AudioSource sfxChar;
    public AudioSource sfxCloth;
    /// <summary>
    /// Plays in openStore, which every unaffordable purchase path calls.
    /// </summary>
    public AudioSource sfxOpenStore;
    /// <summary>
    /// Played by buyCoin only when the amount is positive, that is, on credits and refunds.
    /// </summary>
    public AudioSource sfxBuyCoin;

    /// <summary>
    /// The shield and throw buttons use their current sprite as their on/off state, so these images
    /// must keep the exact sprite references assigned below.
    /// </summary>
    public Image checkButtonImage;
    public Image pathButtonImage;
    public Image shieldButtonImage;
    public Image throwButtonImage;

    public Text checkText;
    public GameObject checkCoin;
    public Text pathText;
    public GameObject pathCoin;
    public Text shieldText;
    public GameObject shieldCoin;
    public Text throwText;
    public GameObject throwCoin;

    /// <summary>
    /// On/off sprite pairs for the four power-up buttons; the shield and throw handlers compare
    /// against the "On" sprite to decide whether the power-up is already bought.
    /// </summary>
    public Sprite ckeckSpriteOn;
    public Sprite ckeckSpriteOff;

    public Sprite pathSpriteOn;
    public Sprite pathSpriteOff;

    public Sprite shieldSpriteOn;
    public Sprite shieldSpriteOff;

    public Sprite throwSpriteOn;
    public Sprite throwSpriteOff;

	/// <summary>
	/// Tracks whether the check and path power-ups have been paid for, so a second press refunds
	/// instead of charging again.
	/// </summary>
	public bool checkActive = false;
	public bool pathActive = false;
	GameObject checks;
	GameObject path;

    /// <summary>
    /// Shows myCoinsNew, the animated value, rather than the true balance.
    /// </summary>
    public Text myCoinsText;
    /// <summary>
    /// Authoritative balance; buyCoin and buyCoin2 write it back to PlayerPrefs right after each
    /// change, so the two normally agree.
    /// </summary>
    private int myCoins;
    /// <summary>
    /// Displayed balance, moved toward myCoins by counterSpeed per frame in Update.
    /// </summary>
    private int myCoinsNew;
    /// <summary>
    /// Step size per frame for the displayed counter; buyCoin recomputes it from each amount.
    /// </summary>
    int counterSpeed = 5;

    public GameObject store;

    public GameObject gameStartbutton;
    public GameObject gameRetrybutton;
    public GameObject gamePausebutton;
    public GameObject powerUps;
	GameObject path2;

    /// <summary>
    /// checkButton and pathButton write hud.i and hud.gotMagnet directly.
    /// </summary>
    public hudManager hud;
    /// <summary>
    /// closeStore reads chunkManager.dist to decide whether to bring the menu buttons back.
    /// </summary>
    public chunkManager chunkManager;

    /// <summary>
    /// Running total already credited through buyCoin2, used to turn its cumulative argument into
    /// an increment.
    /// </summary>
    private int addedCoins;

	/// <summary>
	/// Shown while the shield power-up is bought and hidden on refund.
	/// </summary>
	public GameObject shieldIcon;

    //char
    public SidescrollControl playerController;
    public deathTriggerEndless playerDeathTrigger;

    /// <summary>
    /// Index into chars and weaponSpriteRenderer; changeWeapon uses it to pick which character's
    /// weapon renderer to update.
    /// </summary>
    public int currentChar = 0;
    /// <summary>
    /// Six character objects, indices 0 to 5; changeChar activates exactly one and deactivates the
    /// rest.
    /// </summary>
    public GameObject[] chars;
    /// <summary>
    /// Price tag objects per character; Start only hides indices 1 to 5, since character 0 has no
    /// ownership flag.
    /// </summary>
    public GameObject[] charPrices;

    /// <summary>
    /// Selection highlight moved to the chosen character's slot in the shop grid.
    /// </summary>
    public Transform charLight;
    /// <summary>
    /// Receives a character index that differs from this class's own for characters 1 and 2, which
    /// are swapped (1 maps to 2, 2 maps to 1).
    /// </summary>
    public charEdit charEdit;

    //weapons
    public SpriteRenderer[] weaponSpriteRenderer;
    /// <summary>
    /// Weapon sprites indexed by weapon number; weaponThrowingSprites uses the same index for the
    /// thrown version shown on throwerSprite.
    /// </summary>
    public Sprite[] weaponSprites;
    public Sprite[] weaponThrowingSprites;
    public SpriteRenderer throwerSprite;
    public GameObject[] weaponPrices;
    public Transform weaponLight;
    /// <summary>
    /// Price of the weapon about to be bought, set by getPrice and read by changeWeapon's purchase
    /// branch; it keeps its last value between calls and starts at 0.
    /// </summary>
    private int currentPrice;

    //cloths
    public SpriteRenderer[] clothSpriteRenderersC1;
    public Sprite[] clothSpriteC1_0;
    public Sprite[] clothSpriteC1_1;
    public Sprite[] clothSpriteC1_2;
    /// <summary>
    /// Price tags for set 1 variants; only indices 1 and 2 are ever hidden, since variant 0 is
    /// free.
    /// </summary>
    public GameObject[] clothPrices1;

    public SpriteRenderer[] clothSpriteRenderersC2;
    public Sprite[] clothSpriteC2_0;
    public Sprite[] clothSpriteC2_1;
    public Sprite[] clothSpriteC2_2;
    public GameObject[] clothPrices2;

    public SpriteRenderer[] clothSpriteRenderersC3;
    public Sprite[] clothSpriteC3_0;
    public Sprite[] clothSpriteC3_1;
    public Sprite[] clothSpriteC3_2;
    public GameObject[] clothPrices3;

    public SpriteRenderer[] clothSpriteRenderersC4;
    public Sprite[] clothSpriteC4_0;
    public Sprite[] clothSpriteC4_1;
    public Sprite[] clothSpriteC4_2;
    public GameObject[] clothPrices4;

    public SpriteRenderer[] clothSpriteRenderersC5;
    public Sprite[] clothSpriteC5_0;
    public Sprite[] clothSpriteC5_1;
    public Sprite[] clothSpriteC5_2;
    public GameObject[] clothPrices5;

    public SpriteRenderer[] clothSpriteRenderersC6;
    public Sprite[] clothSpriteC6_0;
    public Sprite[] clothSpriteC6_1;
    public Sprite[] clothSpriteC6_2;
    public GameObject[] clothPrices6;

    /// <summary>
    /// One highlight per clothing set. The index is not the set number: changeCloth2 uses 0,
    /// changeCloth1 uses 1, changeCloth3 uses 2, and changeCloth4 to changeCloth6 use 3 to 5.
    /// </summary>
    public Transform[] clothLights;

    /// <summary>
    /// Rebuilds the shop state on scene load. It reads the balance, applies the full-unlock flag if
    /// set, hides price tags of owned items, then reselects the saved character, weapon and
    /// clothing.
    /// </summary>
    public void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with 0 coins.
        myCoins = PlayerPrefs.GetInt("my_coins");
        // Starting the displayed value equal to the balance keeps Update from counting up on load.
        myCoinsNew = myCoins;
        myCoinsText.text = "" + myCoins;

        // With "unlock_e" set, every weapon 0 to 5, every character 1 to 5, and clothing variants
        // 1 and 2 of all six sets are marked owned. Character 0 and variant 0 need no flag.
        // unlockE and unlockSE set this key and then reload the scene so this block runs.
        if (PlayerPrefs.GetInt("unlock_e") == 1)
        {
            for (int i = 0; i < 6; i++)
            {
                PlayerPrefs.SetInt("w" + i, 1);
            }
            for (int i = 1; i < 6; i++)
            {
                PlayerPrefs.SetInt("ch" + i, 1);
            }
            PlayerPrefs.SetInt("cl11", 1);
            PlayerPrefs.SetInt("cl12", 1);

            PlayerPrefs.SetInt("cl21", 1);
            PlayerPrefs.SetInt("cl22", 1);

            PlayerPrefs.SetInt("cl31", 1);
            PlayerPrefs.SetInt("cl32", 1);

            PlayerPrefs.SetInt("cl41", 1);
            PlayerPrefs.SetInt("cl42", 1);

            PlayerPrefs.SetInt("cl51", 1);
            PlayerPrefs.SetInt("cl52", 1);

            PlayerPrefs.SetInt("cl61", 1);
            PlayerPrefs.SetInt("cl62", 1);
        }

        // A weapon counts as owned when its "w" flag is exactly 1 here, though changeWeapon treats
        // any nonzero value as owned.
        for (int i = 0; i < 6; i++)
        {
            if (PlayerPrefs.GetInt("w" + i) == 1) 
            {
                weaponPrices[i].SetActive(false);
            }
        }

        // The loop starts at 1 because character 0 is always available and has no "ch0" flag.
        for (int i = 1; i < 6; i++)
        {
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charPrices[i].SetActive(false);
            }
        }
        // Clothing keys are "cl" + set number + variant, for example "cl32" for set 3, variant 2.
        if (PlayerPrefs.GetInt("cl11") == 1)
        {
            clothPrices1[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl12") == 1)
        {
            clothPrices1[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl21") == 1)
        {
            clothPrices2[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl22") == 1)
        {
            clothPrices2[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl31") == 1)
        {
            clothPrices3[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl32") == 1)
        {
            clothPrices3[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl41") == 1)
        {
            clothPrices4[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl42") == 1)
        {
            clothPrices4[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl51") == 1)
        {
            clothPrices5[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl52") == 1)
        {
            clothPrices5[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl61") == 1)
        {
            clothPrices6[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("cl62") == 1)
        {
            clothPrices6[2].SetActive(false);
        }

        // Sets the thrown-weapon sprite from the saved weapon index, which defaults to 0 when
        // nothing was saved.
        throwerSprite.sprite = weaponThrowingSprites[PlayerPrefs.GetInt("c_weapon")];

        // changeChar also calls changeWeapon with the saved weapon, so the weapon ends up on the
        // newly active character's renderer. On a first run "w0" is 0 and currentPrice is 0, so
        // changeWeapon(0) takes its purchase branch at a price of 0 and records "w0" as 1.
        changeChar(PlayerPrefs.GetInt("c_char"));
        // Sends the same swapped index that changeChar already passed to charEdit: saved 1 becomes
        // 2, saved 2 becomes 1, and the others pass through unchanged. The message goes to the
        // object found by the name "CharEdit".
        if (PlayerPrefs.GetInt("c_char") == 0)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 0);
        if (PlayerPrefs.GetInt("c_char") == 1)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 2);
        if (PlayerPrefs.GetInt("c_char") == 2)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 1);
        if (PlayerPrefs.GetInt("c_char") == 3)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 3);
        if (PlayerPrefs.GetInt("c_char") == 4)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 4);
        if (PlayerPrefs.GetInt("c_char") == 5)
            GameObject.Find ("CharEdit").SendMessage ("setCurrentChar", 5);
        // Applies the saved weapon again after the character is set, so currentChar already points
        // at the right renderer.
        changeWeapon(PlayerPrefs.GetInt("c_weapon"));

        // Each character wears one clothing set. Character 0 uses set 2, character 1 uses set 3,
        // character 2 uses set 1, and characters 3 to 5 use sets 4 to 6. "c_cloth" is a single key
        // shared by all characters, so it holds the variant number last chosen in any set.
        if (PlayerPrefs.GetInt("c_char") == 0)
            changeCloth2(PlayerPrefs.GetInt("c_cloth"));
        if (PlayerPrefs.GetInt("c_char") == 1)
            changeCloth3(PlayerPrefs.GetInt("c_cloth"));
        if (PlayerPrefs.GetInt("c_char") == 2)
            changeCloth1(PlayerPrefs.GetInt("c_cloth"));
        if (PlayerPrefs.GetInt("c_char") == 3)
            changeCloth4(PlayerPrefs.GetInt("c_cloth"));
        if (PlayerPrefs.GetInt("c_char") == 4)
            changeCloth5(PlayerPrefs.GetInt("c_cloth"));
        if (PlayerPrefs.GetInt("c_char") == 5)
            changeCloth6(PlayerPrefs.GetInt("c_cloth"));
    }

    /// <summary>
    /// Toggles the 250-coin check power-up. If it is off and the player can afford it, it charges
    /// and switches on. If it is on, it refunds and switches off. Otherwise it opens the store.
    /// </summary>
    public void checkButton()
    {
        // Reads the stored balance rather than myCoins; buyCoin keeps the two in step after every
        // change.
        if (!checkActive && PlayerPrefs.GetInt("my_coins") >= 250)
        {
            sfxPower1.Play();
            checkButtonImage.sprite = ckeckSpriteOn;
            checkText.text = "ﺪﺷ ﻝﺎﻌﻓ";
            // hud.i is 2 while this power-up is bought and goes back to 1 on refund.
            hud.i = 2;
            checkCoin.SetActive(false);
            // buyCoin(-250) sets counterSpeed to 250 / 50 = 5, so the display counts down 5 per
            // frame for 50 frames.
            buyCoin(-250);
            checkActive = true;
        }
        else if (checkActive)
        {
            sfxPower1.Play();
            checkButtonImage.sprite = ckeckSpriteOff;
            checkText.text = "250";
            hud.i = 1;
            checkCoin.SetActive(true);
            // buyCoin on the next line recomputes counterSpeed from the amount (250 / 50 = 5), so
            // the value set here is replaced.
            counterSpeed = 5;
            buyCoin(250);
            checkActive = false;
        }
        else if (PlayerPrefs.GetInt("my_coins") < 250)
        {
			openStore ();
        }
    }

    /// <summary>
    /// Same three-way toggle as checkButton at 200 coins; the bought state is shown to the hud
    /// through its gotMagnet flag.
    /// </summary>
    public void pathButton()
    {
		if (!pathActive && PlayerPrefs.GetInt("my_coins") >= 200)
        {
            sfxPower1.Play();
            pathButtonImage.sprite = pathSpriteOn;
            pathText.text = "ﺪﺷ ﻝﺎﻌﻓ";
			hud.gotMagnet=true;
            pathCoin.SetActive(false);
            counterSpeed = 5;
            // 200 / 50 gives a counterSpeed of 4, so the deduction animates over 50 frames.
            buyCoin(-200);
			pathActive = true;
        }
        else if (pathActive)
        {
            sfxPower1.Play();
            pathButtonImage.sprite = pathSpriteOff;
            pathText.text = "200";
			hud.gotMagnet=false;
            pathCoin.SetActive(true);
            buyCoin(200);
			pathActive = false;
        }
        else if (PlayerPrefs.GetInt("my_coins") < 200)
        {
			openStore ();
        }
    }
		
    /// <summary>
    /// Moves the displayed balance one step per frame toward the real one, in either direction.
    /// Mathf.Min and Mathf.Max stop it exactly on myCoins instead of overshooting. For example, at
    /// 1000 coins a 1200-coin spend is impossible, but a 250-coin spend sets myCoins to 750 with a
    /// step of 5, and the text reads 995, 990, and so on down to 750. With counterSpeed at 0 the
    /// text stops moving until a later call sets a nonzero step.
    /// </summary>
    public void Update()
    {
        if (myCoinsNew < myCoins)
        {
            myCoinsNew = Mathf.Min(myCoinsNew + counterSpeed, myCoins);
            myCoinsText.text = "" + myCoinsNew;
        }

        if (myCoinsNew > myCoins)
        {
            myCoinsNew = Mathf.Max(myCoinsNew - counterSpeed, myCoins);
            myCoinsText.text = "" + myCoinsNew;
        }
    }

    //coins
    public void openStore()
    {
        sfxOpenStore.Play();
        store.SetActive(true);

        gameStartbutton.SetActive(false);
        gameRetrybutton.SetActive(false);
        gamePausebutton.SetActive(false);
        powerUps.SetActive(false);
    }

    /// <summary>
    /// Hides the store, but brings the menu controls back only when chunkManager.dist is 0. When
    /// dist is nonzero those four objects stay hidden after closing.
    /// </summary>
    public void closeStore()
    {
        sfxChar.Play();
        if(chunkManager.dist == 0)
            gameStartbutton.SetActive(true);
        if(chunkManager.dist == 0)
            gameRetrybutton.SetActive(true);
        if(chunkManager.dist == 0)
            gamePausebutton.SetActive(true);
        if(chunkManager.dist == 0)
            powerUps.SetActive(true);

        store.SetActive(false);
    }

    /// <summary>
    /// Adds a signed amount to the balance: positive values credit (and play the purchase sound),
    /// negative values spend. It does not check that a spend is affordable; every caller checks the
    /// stored balance first.
    /// </summary>
    public void buyCoin(int c)
    {
        if (c > 0)
        {
            sfxBuyCoin.Play();
        }

        // Integer division: -1200 gives a step of 24 per frame, so the display always takes about
        // 50 frames for amounts that are multiples of 50. Amounts under 50 give a step of 0.
        counterSpeed = Mathf.Abs(c) / 50;
        myCoins += c;
        // The balance is saved immediately, so the purchase-guard checks elsewhere, which read
        // PlayerPrefs, see the new value.
        PlayerPrefs.SetInt("my_coins", myCoins);
    }

    /// <summary>
    /// Takes a cumulative total and credits only the part not yet added. For example, calls with 10
    /// then 25 add 10 and then 15, leaving addedCoins at 25. The step equals the increment, so the
    /// display catches up in one frame. A total lower than addedCoins makes the increment negative
    /// and lowers the balance.
    /// </summary>
    public void buyCoin2(int c)
    {
        counterSpeed = c - addedCoins;
        myCoins += (c - addedCoins);
        addedCoins += (c - addedCoins);
        PlayerPrefs.SetInt("my_coins", myCoins);
    }

    //Buy from store
    public void buyItem(int price)
    {
        if (PlayerPrefs.GetInt("my_coins") >= price)
        {
            buyCoin(-price);
        }
    }

	//Temporary powerups
	public void shieldButton()
    {
        if (shieldButtonImage.sprite != shieldSpriteOn && PlayerPrefs.GetInt("my_coins") >= 150)
        {
            sfxPower1.Play();
            shieldButtonImage.sprite = shieldSpriteOn;
            shieldText.text = "ﺪﺷ ﻝﺎﻌﻓ";
            shieldCoin.SetActive(false);
            buyCoin(-150);
			shieldIcon.SetActive (true);
        }
        else
        {
            // The refund and the store check are separate ifs. After a refund the store check sees
            // the refunded balance, so it only opens the store if the balance is still under 150.
            if (shieldButtonImage.sprite == shieldSpriteOn)
            {
                sfxPower1.Play();
                shieldButtonImage.sprite = shieldSpriteOff;
                shieldText.text = "150";
                shieldCoin.SetActive(true);
                buyCoin(150);
                shieldIcon.SetActive (false);
            }
            if (PlayerPrefs.GetInt("my_coins") < 150)
            {
                openStore ();
            }
        }
    }

    /// <summary>
    /// Toggles the 300-coin throw power-up the same way as the shield, and turns
    /// playerController.canThrow on while it is bought.
    /// </summary>
    public void throwButton()
    {
        if (throwButtonImage.sprite != throwSpriteOn && PlayerPrefs.GetInt("my_coins") >= 300)
        {
            sfxPower1.Play();
            throwButtonImage.sprite = throwSpriteOn;
            throwText.text = "ﺪﺷ ﻝﺎﻌﻓ";
            throwCoin.SetActive(false);
            buyCoin(-300);
            playerController.canThrow = true;
        }
        else
        {
            if (throwButtonImage.sprite == throwSpriteOn)
            {
                sfxPower1.Play();
                throwButtonImage.sprite = throwSpriteOff;
                throwText.text = "300";
                throwCoin.SetActive(true);
                buyCoin(300);
                playerController.canThrow = false;
            }
            // As with the shield, this runs after any refund, so it compares against the updated
            // balance.
            if (PlayerPrefs.GetInt("my_coins") < 300)
            {
                openStore ();
            }
        }
    }

    //SWAPPING AND BUYING chars
    public void changeChar(int i)
    {
        if (i == 0)
        {
            // charEdit gets the swapped index for characters 1 and 2, as in Start.
            charEdit.setCurrentChar(0);
            // currentChar must be set before changeWeapon, because changeWeapon writes to
            // weaponSpriteRenderer[currentChar]; in the reverse order the weapon would go to the
            // previous character.
            currentChar = i;
            changeWeapon(PlayerPrefs.GetInt("c_weapon"));

            sfxChar.Play();
            chars[0].SetActive(true);
            chars[1].SetActive(false);
            chars[2].SetActive(false);
            chars[3].SetActive(false);
            chars[4].SetActive(false);
            chars[5].SetActive(false);

            // The crash animation and death trigger are pointed at the newly active character, so
            // they follow whichever one is visible.
            playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
            playerController.crashTransform = chars[i].transform;
            playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

            // Saved so Start can restore this character on the next load.
            PlayerPrefs.SetInt("c_char", 0);

            // The highlight slots form two rows (y -31.6 and -137.3) of three columns (x about 53,
            // 180 and 307). Character 0 is top left; weapons use the same coordinates for the same
            // index.
            charLight.localPosition = new Vector3(53.3f, -31.6f, charLight.localPosition.z);
        }
        if (i == 1)
        {
            // Owned path: select without charging.
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charEdit.setCurrentChar(2);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                chars[0].SetActive(false);
                chars[1].SetActive(true);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 1);

                charLight.localPosition = new Vector3(180.4f, -31.6f, charLight.localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 10000)
            {
                charEdit.setCurrentChar(2);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                buyCoin(-10000);
                PlayerPrefs.SetInt("ch" + i, 1);
                charPrices[i].SetActive(false);
                chars[0].SetActive(false);
                chars[1].SetActive(true);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 1);

                charLight.localPosition = new Vector3(180.4f, -31.6f, charLight.localPosition.z);
            }
            else
            {
				openStore ();
            }
        }
        if (i == 2)
        {
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charEdit.setCurrentChar(1);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(true);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 2);

                charLight.localPosition = new Vector3(306.4f, -31.6f, charLight.localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 12000)
            {
                charEdit.setCurrentChar(1);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                buyCoin(-12000);
                PlayerPrefs.SetInt("ch" + i, 1);
                charPrices[i].SetActive(false);
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(true);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 2);

                charLight.localPosition = new Vector3(306.4f, -31.6f, charLight.localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (i == 3)
        {
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charEdit.setCurrentChar(3);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(true);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 3);

                charLight.localPosition = new Vector3(53.2f, -137.3f, charLight.localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 3000)
            {
                charEdit.setCurrentChar(3);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                buyCoin(-3000);
                PlayerPrefs.SetInt("ch" + i, 1);
                charPrices[i].SetActive(false);
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(true);
                chars[4].SetActive(false);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 3);

                charLight.localPosition = new Vector3(53.2f, -137.3f, charLight.localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (i == 4)
        {
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charEdit.setCurrentChar(4);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(true);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 4);

                charLight.localPosition = new Vector3(180.3f, -137.3f, charLight.localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 8000)
            {
                charEdit.setCurrentChar(4);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                buyCoin(-8000);
                PlayerPrefs.SetInt("ch" + i, 1);
                charPrices[i].SetActive(false);
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(true);
                chars[5].SetActive(false);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 4);

                charLight.localPosition = new Vector3(180.3f, -137.3f, charLight.localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (i == 5)
        {
            if (PlayerPrefs.GetInt("ch" + i) == 1)
            {
                charEdit.setCurrentChar(5);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(true);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 5);

                charLight.localPosition = new Vector3(307.2f, -137.3f, charLight.localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 6000)
            {
                charEdit.setCurrentChar(5);
                currentChar = i;
                changeWeapon(PlayerPrefs.GetInt("c_weapon"));
                sfxChar.Play();
                buyCoin(-6000);
                PlayerPrefs.SetInt("ch" + i, 1);
                charPrices[i].SetActive(false);
                chars[0].SetActive(false);
                chars[1].SetActive(false);
                chars[2].SetActive(false);
                chars[3].SetActive(false);
                chars[4].SetActive(false);
                chars[5].SetActive(true);

                playerController.crashAnimator = (Animator) chars[i].GetComponent(typeof(Animator));
                playerController.crashTransform = chars[i].transform;
                playerDeathTrigger.animator = (Animator)chars[i].GetComponent(typeof(Animator));

                PlayerPrefs.SetInt("c_char", 5);

                charLight.localPosition = new Vector3(307.2f, -137.3f, charLight.localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    //SWAPPING AND BUYING weapons
    public void getPrice(int price)
    {
        currentPrice = price;
    }

    /// <summary>
    /// Equips weapon j on the current character, buying it first when it isn't owned. Any nonzero
    /// "w" + j flag counts as owned. Otherwise it buys the weapon if the stored balance covers
    /// currentPrice, or opens the store if not.
    /// </summary>
    public void changeWeapon(int j)
    {
        if (PlayerPrefs.GetInt("w" + j) != 0)
        {
            sfxWeapons[j].Play();
            // Writes to the renderer of currentChar only; the other characters' weapon renderers
            // keep their previous sprites.
            weaponSpriteRenderer[currentChar].sprite = weaponSprites[j];
            // attackNumber receives the same index as the sprite arrays, so the attack and the
            // visuals stay matched.
            playerController.attackNumber = j;
            throwerSprite.sprite = weaponThrowingSprites[j];
            // Saved so Start and changeChar can re-equip it.
            PlayerPrefs.SetInt("c_weapon", j);

            // Moves the weapon highlight to grid slot j, using the same six positions as the
            // character highlight.
            int i = j;
            if (i == 0)
            {
                weaponLight.localPosition = new Vector3(53.3f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 1)
            {
                weaponLight.localPosition = new Vector3(180.4f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 2)
            {
                weaponLight.localPosition = new Vector3(306.4f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 3)
            {
                weaponLight.localPosition = new Vector3(53.2f, -137.3f, weaponLight.localPosition.z);
            }
            if (i == 4)
            {
                weaponLight.localPosition = new Vector3(180.3f, -137.3f, weaponLight.localPosition.z);
            }
            if (i == 5)
            {
                weaponLight.localPosition = new Vector3(307.2f, -137.3f, weaponLight.localPosition.z);
            }
        }
        else if (PlayerPrefs.GetInt("my_coins") >= currentPrice)
        {
            sfxWeapons[j].Play();
            weaponSpriteRenderer[currentChar].sprite = weaponSprites[j];
            playerController.attackNumber = j;

            // buyCoin then writes my_coins again from myCoins, so the value left in PlayerPrefs is
            // myCoins minus currentPrice.
            PlayerPrefs.SetInt("my_coins", PlayerPrefs.GetInt("my_coins") - currentPrice);
            // Marked owned before the price tag is hidden, so later calls with the same j take the
            // owned branch.
            PlayerPrefs.SetInt("w" + j, 1);
            buyCoin(-currentPrice);
            weaponPrices[j].SetActive(false);

            throwerSprite.sprite = weaponThrowingSprites[j];
            PlayerPrefs.SetInt("c_weapon", j);

            int i = j;
            if (i == 0)
            {
                weaponLight.localPosition = new Vector3(53.3f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 1)
            {
                weaponLight.localPosition = new Vector3(180.4f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 2)
            {
                weaponLight.localPosition = new Vector3(306.4f, -31.6f, weaponLight.localPosition.z);
            }
            if (i == 3)
            {
                weaponLight.localPosition = new Vector3(53.2f, -137.3f, weaponLight.localPosition.z);
            }
            if (i == 4)
            {
                weaponLight.localPosition = new Vector3(180.3f, -137.3f, weaponLight.localPosition.z);
            }
            if (i == 5)
            {
                weaponLight.localPosition = new Vector3(307.2f, -137.3f, weaponLight.localPosition.z);
            }
        }
        else
        {
            openStore();
        }

    }

    //SWAPPING AND BUYING cloth
    public void changeCloth1(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC1.Length; i++)
            {
                // Index i must exist in clothSpriteC1_0, since the loop runs over the renderer
                // count.
                clothSpriteRenderersC1[i].sprite = clothSpriteC1_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", 0);

            // Set 1's highlight is clothLights[1]. Variants sit at x 53.3, 180.6 and 307.7 on y
            // -86.5.
            clothLights[1].localPosition = new Vector3(53.3f, -86.5f, clothLights[1].localPosition.z);
        }
        if (j == 1)
        {
            // "cl1" + j makes "cl11" or "cl12", the same keys Start reads and unlock_e sets.
            if (PlayerPrefs.GetInt("cl1" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC1.Length; i++)
                {
                    clothSpriteRenderersC1[i].sprite = clothSpriteC1_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", 1);

                clothLights[1].localPosition = new Vector3(180.6f, -86.5f, clothLights[1].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                // 1200 / 50 gives a display step of 24.
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl1" + j, 1);
                clothPrices1[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC1.Length; i++)
                {
                    clothSpriteRenderersC1[i].sprite = clothSpriteC1_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", 1);

                clothLights[1].localPosition = new Vector3(180.6f, -86.5f, clothLights[1].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        // Variant 2 follows the same owned-then-buy-then-store order as variant 1, with its own
        // "cl12" flag.
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl1" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC1.Length; i++)
                {
                    clothSpriteRenderersC1[i].sprite = clothSpriteC1_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", 2);

                clothLights[1].localPosition = new Vector3(307.7f, -86.5f, clothLights[1].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl1" + j, 1);
                clothPrices1[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC1.Length; i++)
                {
                    clothSpriteRenderersC1[i].sprite = clothSpriteC1_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", 2);

                clothLights[1].localPosition = new Vector3(307.7f, -86.5f, clothLights[1].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    /// <summary>
    /// Same logic as changeCloth1 for set 2 (worn by character 0), with keys "cl21" and "cl22" and
    /// highlight clothLights[0].
    /// </summary>
    public void changeCloth2(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC2.Length; i++)
            {
                clothSpriteRenderersC2[i].sprite = clothSpriteC2_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", 0);

            clothLights[0].localPosition = new Vector3(53.3f, -86.5f, clothLights[0].localPosition.z);
        }

        if (j == 1)
        {
            // Owned check for "cl21"; the buy branch below charges 1200 and then sets this flag.
            if (PlayerPrefs.GetInt("cl2" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC2.Length; i++)
                {
                    clothSpriteRenderersC2[i].sprite = clothSpriteC2_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", 1);

                clothLights[0].localPosition = new Vector3(180.6f, -86.5f, clothLights[0].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl2" + j, 1);
                clothPrices2[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC2.Length; i++)
                {
                    clothSpriteRenderersC2[i].sprite = clothSpriteC2_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", 1);

                clothLights[0].localPosition = new Vector3(180.6f, -86.5f, clothLights[0].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl2" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC2.Length; i++)
                {
                    clothSpriteRenderersC2[i].sprite = clothSpriteC2_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", 2);

                clothLights[0].localPosition = new Vector3(307.7f, -86.5f, clothLights[0].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl2" + j, 1);
                clothPrices2[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC2.Length; i++)
                {
                    clothSpriteRenderersC2[i].sprite = clothSpriteC2_2[i];
                }
                // Stores j, which is 2 here, the same value the owned branch saves.
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[0].localPosition = new Vector3(307.7f, -86.5f, clothLights[0].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    /// <summary>
    /// Same logic as changeCloth1 for set 3 (worn by character 1), with keys "cl31" and "cl32" and
    /// highlight clothLights[2].
    /// </summary>
    public void changeCloth3(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC3.Length; i++)
            {
                clothSpriteRenderersC3[i].sprite = clothSpriteC3_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", j);

            clothLights[2].localPosition = new Vector3(53.3f, -86.5f, clothLights[2].localPosition.z);
        }

        if (j == 1)
        {
            if (PlayerPrefs.GetInt("cl3" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC3.Length; i++)
                {
                    clothSpriteRenderersC3[i].sprite = clothSpriteC3_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[2].localPosition = new Vector3(180.6f, -86.5f, clothLights[2].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                // Deducts before setting the flag; both writes happen in the same call, so no
                // frame sees one without the other.
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl3" + j, 1);
                clothPrices3[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC3.Length; i++)
                {
                    clothSpriteRenderersC3[i].sprite = clothSpriteC3_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[2].localPosition = new Vector3(180.6f, -86.5f, clothLights[2].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl3" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC3.Length; i++)
                {
                    clothSpriteRenderersC3[i].sprite = clothSpriteC3_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[2].localPosition = new Vector3(307.7f, -86.5f, clothLights[2].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl3" + j, 1);
                clothPrices3[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC3.Length; i++)
                {
                    clothSpriteRenderersC3[i].sprite = clothSpriteC3_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[2].localPosition = new Vector3(307.7f, -86.5f, clothLights[2].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    /// <summary>
    /// Same logic as changeCloth1 for set 4 (worn by character 3), with keys "cl41" and "cl42" and
    /// highlight clothLights[3].
    /// </summary>
    public void changeCloth4(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC4.Length; i++)
            {
                clothSpriteRenderersC4[i].sprite = clothSpriteC4_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", j);

            clothLights[3].localPosition = new Vector3(53.3f, -86.5f, clothLights[3].localPosition.z);
        }

        if (j == 1)
        {
            if (PlayerPrefs.GetInt("cl4" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC4.Length; i++)
                {
                    clothSpriteRenderersC4[i].sprite = clothSpriteC4_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[3].localPosition = new Vector3(180.6f, -86.5f, clothLights[3].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                // Charges 1200 for variant 1 of set 4, then marks it owned and hides its price
                // tag.
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl4" + j, 1);
                clothPrices4[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC4.Length; i++)
                {
                    clothSpriteRenderersC4[i].sprite = clothSpriteC4_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[3].localPosition = new Vector3(180.6f, -86.5f, clothLights[3].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl4" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC4.Length; i++)
                {
                    clothSpriteRenderersC4[i].sprite = clothSpriteC4_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[3].localPosition = new Vector3(307.7f, -86.5f, clothLights[3].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl4" + j, 1);
                clothPrices4[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC4.Length; i++)
                {
                    clothSpriteRenderersC4[i].sprite = clothSpriteC4_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[3].localPosition = new Vector3(307.7f, -86.5f, clothLights[3].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    /// <summary>
    /// Same logic as changeCloth1 for set 5 (worn by character 4), with keys "cl51" and "cl52" and
    /// highlight clothLights[4].
    /// </summary>
    public void changeCloth5(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC5.Length; i++)
            {
                clothSpriteRenderersC5[i].sprite = clothSpriteC5_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", j);

            clothLights[4].localPosition = new Vector3(53.3f, -86.5f, clothLights[4].localPosition.z);
        }

        if (j == 1)
        {
            if (PlayerPrefs.GetInt("cl5" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC5.Length; i++)
                {
                    clothSpriteRenderersC5[i].sprite = clothSpriteC5_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[4].localPosition = new Vector3(180.6f, -86.5f, clothLights[4].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                // Charges 1200 for variant 1 of set 5, then marks it owned and hides its price
                // tag.
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl5" + j, 1);
                clothPrices5[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC5.Length; i++)
                {
                    clothSpriteRenderersC5[i].sprite = clothSpriteC5_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[4].localPosition = new Vector3(180.6f, -86.5f, clothLights[4].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl5" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC5.Length; i++)
                {
                    clothSpriteRenderersC5[i].sprite = clothSpriteC5_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[4].localPosition = new Vector3(307.7f, -86.5f, clothLights[4].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl5" + j, 1);
                clothPrices5[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC5.Length; i++)
                {
                    clothSpriteRenderersC5[i].sprite = clothSpriteC5_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[4].localPosition = new Vector3(307.7f, -86.5f, clothLights[4].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    /// <summary>
    /// Same logic as changeCloth1 for set 6 (worn by character 5), with keys "cl61" and "cl62" and
    /// highlight clothLights[5].
    /// </summary>
    public void changeCloth6(int j)
    {
        sfxCloth.Play();
        if (j == 0)
        {
            for (int i = 0; i < clothSpriteRenderersC6.Length; i++)
            {
                clothSpriteRenderersC6[i].sprite = clothSpriteC6_0[i];
            }
            PlayerPrefs.SetInt("c_cloth", j);

            clothLights[5].localPosition = new Vector3(53.3f, -86.5f, clothLights[5].localPosition.z);
        }

        if (j == 1)
        {
            if (PlayerPrefs.GetInt("cl6" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC6.Length; i++)
                {
                    clothSpriteRenderersC6[i].sprite = clothSpriteC6_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[5].localPosition = new Vector3(180.6f, -86.5f, clothLights[5].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                // Charges 1200 for variant 1 of set 6, then marks it owned and hides its price
                // tag.
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl6" + j, 1);
                clothPrices6[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC6.Length; i++)
                {
                    clothSpriteRenderersC6[i].sprite = clothSpriteC6_1[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[5].localPosition = new Vector3(180.6f, -86.5f, clothLights[5].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
        if (j == 2)
        {
            if (PlayerPrefs.GetInt("cl6" + j) == 1)
            {
                for (int i = 0; i < clothSpriteRenderersC6.Length; i++)
                {
                    clothSpriteRenderersC6[i].sprite = clothSpriteC6_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[5].localPosition = new Vector3(307.7f, -86.5f, clothLights[5].localPosition.z);
            }
            else if (PlayerPrefs.GetInt("my_coins") >= 1200)
            {
                buyCoin(-1200);
                PlayerPrefs.SetInt("cl6" + j, 1);
                clothPrices6[j].SetActive(false);
                for (int i = 0; i < clothSpriteRenderersC6.Length; i++)
                {
                    clothSpriteRenderersC6[i].sprite = clothSpriteC6_2[i];
                }
                PlayerPrefs.SetInt("c_cloth", j);

                clothLights[5].localPosition = new Vector3(307.7f, -86.5f, clothLights[5].localPosition.z);
            }
            else
            {
                openStore();
            }
        }
    }

    //IAP

    //coins
    public void iapBuyCoin(int c)
    {
        if (c == 1)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "3coins");
        }
        if (c == 2)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "8coins");
        }
        if (c == 3)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "16coins");
        }
        if (c == 4)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "400coins");
        }

        // Product ids 5 to 7 are the unlock purchases, sent through the same "buyCoin" message as
        // the coin packs.
        if (c == 5)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "unlock_s");
        }
        if (c == 6)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "unlock_e");
        }

        if (c == 7)
        {
            GameObject.Find("IabGameObject").SendMessage("buyCoin", "unlock_se");
        }

    }

    /// <summary>
    /// Saves the full-unlock flag and reloads the current scene, so Start runs again and grants
    /// every weapon, character and clothing variant.
    /// </summary>
    public void unlockE()
    {
        PlayerPrefs.SetInt("unlock_e", 1);
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Sets both unlock flags and then reloads the scene; only "unlock_e" is read in this class, in
    /// Start.
    /// </summary>
    public void unlockSE()
    {
        PlayerPrefs.SetInt("unlock_s", 1);
        PlayerPrefs.SetInt("unlock_e", 1);
        Application.LoadLevel(Application.loadedLevel);
    }
}
