/*
 * Builds the endless-runner scene in code and plays it frame by frame to check chunk spawning,
 * death and save-me, the lucky card, the end menu and the store. level wires every field the
 * gameplay scripts read. load installs level for the endless level and lets one frame pass. Each
 * test then places trigger boxes by x and asserts on coins, scores and which objects are active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessTests : Scene {
	/// <summary>
	/// Each property looks its object up on every read, so it follows the new scene that a later
	/// load builds.
	/// </summary>
	static SidescrollControl control { get { return get<SidescrollControl>("Player"); } }
	static deathTriggerEndless death { get { return get<deathTriggerEndless>("Player"); } }
	static powerUpsEndless store { get { return get<powerUpsEndless>("POWERUPS"); } }
	static chunkManager chunks { get { return get<chunkManager>("chunkManager"); } }
	static hudManager hud { get { return get<hudManager>("hudManager"); } }
	static float x { get { return find("Player").transform.position.x; } }

	/// <summary>
	/// Names objects from 0: many&lt;luckyCard&gt;("card", 3) makes card0 to card2, and E3 fetches
	/// card0 by that name.
	/// </summary>
	static T[] many<T> (string name, int count) where T : Component {
		T[] all = new T[count];
		for (int i = 0; i < count; i++) all[i] = add<T>(name + i);
		return all;
	}
	static GameObject[] objects (string name, int count) {
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) all[i] = ui(name + i);
		return all;
	}
	/// <summary>
	/// Distinct sprites, so tests can tell by identity which one a renderer shows.
	/// </summary>
	static Sprite[] sprites (int count) {
		Sprite[] all = new Sprite[count];
		for (int i = 0; i < count; i++) all[i] = new Sprite();
		return all;
	}
	static GameObject ui (string name, Transform parent = null) { return add<RectTransform>(name, parent).gameObject; }
	/// <summary>
	/// Sets a public field by name via reflection; GetField gives null for any other name, so
	/// SetValue then throws NullReferenceException.
	/// </summary>
	static void set (object o, string field, object value) { o.GetType().GetField(field).SetValue(o, value); }
	/// <summary>
	/// A trigger box 1 wide and 6 high at (px, 0, 0), so obstacles, checkpoints and pickups are
	/// placed by x alone.
	/// </summary>
	static T trigger<T> (string name, float px, Transform parent = null) where T : Component {
		GameObject o = make(name, parent, typeof(T) == typeof(BoxCollider) ? new System.Type[] { typeof(T) } : new System.Type[] { typeof(BoxCollider), typeof(T) });
		o.transform.position = new Vector3(px, 0, 0);
		o.GetComponent<BoxCollider>().isTrigger = true;
		o.GetComponent<BoxCollider>().size = new Vector3(1, 6, 1);
		return o.GetComponent<T>();
	}
	/// <summary>
	/// The maker trigger sits at x 5 and spawns at makePoint x 20, with destroyChunk at x 18; E1
	/// expects run1(Clone) at exactly (20, 0, 0).
	/// </summary>
	static GameObject chunk (string name) {
		GameObject root = add<Transform>(name).gameObject;
		makeCollider maker = trigger<makeCollider>("maker", 5, root.transform);
		maker.makePoint = add<Transform>("makePoint", root.transform);
		maker.makePoint.position = new Vector3(20, 0, 0);
		maker.chunkManager = chunks;
		maker.vocal = get<vocalSfx>("SFXvocal");
		trigger<destroyChunk>("destroyChunk", 18, root.transform);
		return root;
	}

	// the endless scene as Unity would load it
	static void level (string name) {
		SidescrollControl control = Program.player(0, 0);
		control.isEndless = true;
		deathTriggerEndless death = control.gameObject.AddComponent<deathTriggerEndless>();
		add<AudioSource>("deathSFX");
		ui("endBlood");
		// Tagged MainCamera, so Camera.main in E3 is this object.
		SmoothFollow2D follow = add<SmoothFollow2D>("GameObject 8");
		follow.gameObject.AddComponent<Camera>();
		follow.tag = "MainCamera";
		follow.target = find("camSmoothAim").transform;
		follow.transform.position = new Vector3(4, 2, -10);
		add<chunkManager>("chunkManager").player = control.transform;
		hudManager hud = add<hudManager>("hudManager");
		hud.coinText = add<Text>("coinText");
		hud.coinText2 = add<Text>("coinText2");
		vocalSfx vocal = add<vocalSfx>("SFXvocal");
		// One shared AudioSource, so E1's isPlaying check holds for whichever clip played.
		vocal.startAudio = vocal.deathAudio = vocal.endAudio = vocal.gameObject.AddComponent<AudioSource>();
		add<playGamesStandIn>("gPlay");
		add<billingStandIn>("IabGameObject");
		death.animator = control.crashAnimator;
		death.camSmooth = follow;
		death.player = control.transform;
		death.chunkManager = chunks;
		death.hud = hud;
		death.vocal = vocal;
		// Each field gets a UI object of its own name, so find("saveMe") in the tests sees that
		// field's object.
		foreach (string n in new string[] { "jumpButton", "slideButton", "attackButton", "retryButton", "pauseButton", "counters", "saveMe", "luckyMenu", "storeButton", "powerUpsChild" })
			set(death, n, ui(n));
		death.saveMePriceText = add<Text>("saveMePrice");
		endMenuEndless end = add<endMenuEndless>("endMenu");
		foreach (string n in new string[] { "runText", "coinText", "killText", "scoreText", "hScoreText" }) set(end, n, add<Text>(n, end.transform));
		end.chunkManager = chunks;
		end.hud = hud;
		death.endMenuEndless = end.gameObject;
		// The cards form a ring: card i links to cards i+1 and i+2 modulo 3.
		luckyCard[] cards = many<luckyCard>("card", 3);
		for (int i = 0; i < 3; i++) {
			cards[i].transform.parent = death.luckyMenu.transform;
			cards[i].gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
			cards[i].card2 = cards[(i + 1) % 3].gameObject;
			cards[i].card3 = cards[(i + 2) % 3].gameObject;
			cards[i].backSprite = cards[i].gameObject.AddComponent<SpriteRenderer>();
			// E3 maps the index of the back shown to 100, 200, 300 or 0 coins.
			cards[i].backs = sprites(4);
			cards[i].endMenuEndless = end.gameObject;
			cards[i].sfx = vocal.startAudio;
		}

		powerUpsEndless store = add<powerUpsEndless>("POWERUPS");
		death.powerUpsParent = store.gameObject;
		foreach (luckyCard card in cards) card.powerUpsParent = store.gameObject;
		foreach (string n in new string[] { "sfxPower1", "sfxChar", "sfxCloth", "sfxOpenStore", "sfxBuyCoin" }) set(store, n, add<AudioSource>(n));
		store.sfxWeapons = many<AudioSource>("sfxWeapon", 6);
		// Only the sprite fields spell the check prefix as ckeck.
		foreach (string n in new string[] { "check", "path", "shield", "throw" }) {
			set(store, n + "ButtonImage", add<Image>(n + "Button"));
			set(store, n + "Text", add<Text>(n + "Text"));
			set(store, n + "Coin", ui(n + "Coin"));
			set(store, (n == "check" ? "ckeck" : n) + "SpriteOn", new Sprite());
			set(store, (n == "check" ? "ckeck" : n) + "SpriteOff", new Sprite());
		}
		store.myCoinsText = add<Text>("myCoins");
		foreach (string n in new string[] { "store", "gameStartbutton", "gameRetrybutton", "gamePausebutton", "powerUps", "shieldIcon" }) set(store, n, ui(n));
		store.store.SetActive(false);
		store.hud = hud;
		store.chunkManager = chunks;
		store.playerController = control;
		store.playerDeathTrigger = death;
		store.chars = new GameObject[6];
		// E5 expects a chosen character's Animator to become the crashAnimator.
		for (int i = 0; i < 6; i++) store.chars[i] = add<Animator>("char" + i, control.transform).gameObject;
		store.charPrices = objects("charPrice", 6);
		store.charLight = add<Transform>("charLight");
		store.charEdit = add<charEdit>("CharEdit");
		store.charEdit.panels = objects("panel", 6);
		store.weaponSpriteRenderer = many<SpriteRenderer>("weapon", 6);
		store.weaponSprites = sprites(6);
		store.weaponThrowingSprites = sprites(6);
		store.throwerSprite = add<SpriteRenderer>("thrower");
		store.weaponPrices = objects("weaponPrice", 6);
		store.weaponLight = add<Transform>("weaponLight");
		for (int k = 1; k <= 6; k++) {
			set(store, "clothSpriteRenderersC" + k, many<SpriteRenderer>("cloth" + k + "_", 2));
			for (int j = 0; j < 3; j++) set(store, "clothSpriteC" + k + "_" + j, sprites(2));
			set(store, "clothPrices" + k, objects("clothPrice" + k + "_", 3));
		}
		store.clothLights = many<Transform>("clothLight", 6);
		foreach (string n in new string[] { "saveMe", "luckyMenu", "endMenu", "shieldIcon" }) find(n).SetActive(false);
		// load re-enables the player after the first frame unless it is given false, as the store
		// tests do.
		control.enabled = false;

		GameObject[] prefabs = new GameObject[8];
		string[] names = { "run1", "city1", "sallakh1", "station1", "roof", "cityEnd", "sallakhEnd", "stationEnd" };
		for (int i = 0; i < 8; i++) prefabs[i] = chunk(names[i]);
		GameObject first = chunk("start");
		// Only start, run1, city1 and roof get stocked makers; the stage test expects roof after
		// five chunks and city1 after that.
		foreach (GameObject c in new GameObject[] { first, prefabs[0], prefabs[1], prefabs[4] }) {
			makeCollider maker = c.transform.Find("maker").GetComponent<makeCollider>();
			maker.chunk = new GameObject[] { prefabs[0] };
			maker.chunk2 = new GameObject[] { prefabs[1] };
			maker.chunk3 = new GameObject[] { prefabs[2] };
			maker.chunk4 = new GameObject[] { prefabs[3] };
			maker.chunkEndRoof = prefabs[4];
			maker.chunkEndCity = prefabs[5];
			maker.chunkEndSallakh = prefabs[6];
			maker.chunkEndStation = prefabs[7];
		}
		// Only the copies, named like run1(Clone), are live in play.
		foreach (GameObject c in prefabs) c.SetActive(false);
	}
	static void load (bool run = true) {
		Host.levelLoader = level;
		Host.Load("endless");
		frames(1);
		control.enabled = run;
	}

	/// <summary>
	/// Passing start's maker at x 5 counts one chunk, spawns run1 at x 20, unlocks firstChunk and
	/// plays the vocal sound. Later start is gone, and the copy's maker at 20 + 5 = 25 counts a
	/// second chunk, with the distance matching x.
	/// </summary>
	[Fact]
	public void E1_endless_run () {
		load();
		makeCollider maker = find("start").transform.Find("maker").GetComponent<makeCollider>();
		maker.achieve = maker.sfx = true;
		maker.achId = "firstChunk";
		frames(60);
		Assert.Equal(1, chunks.chunksPassed);
		Assert.Equal(new Vector3(20, 0, 0), find("run1(Clone)").transform.position);
		Assert.Contains("firstChunk", get<playGamesStandIn>("gPlay").achievements);
		Assert.True(get<AudioSource>("SFXvocal").isPlaying);
		frames(120);
		Assert.False(find("start"));
		frames(60);
		Assert.Equal(2, chunks.chunksPassed);
		Assert.Equal(x, chunks.dist, 2);
	}

	/// <summary>
	/// With five chunks already passed, the next spawn is roof, not run1.
	/// </summary>
	[Fact]
	public void the_next_chunk_follows_the_stage () {
		load();
		chunks.chunksPassed = 5;
		frames(60);
		Assert.True(find("roof(Clone)") && !find("run1(Clone)"));
		frames(200);
		Assert.Equal(7, chunks.chunksPassed);
		Assert.True(find("city1(Clone)"));
	}

	/// <summary>
	/// A checkpoint at x 3 and a killer at x 8: save-me costs 300, and saveYes puts the player back
	/// at x 3 with the distance frozen and 1000 - 300 = 700 coins. After play resumes, the save-me
	/// price reads 600.
	/// </summary>
	[Fact]
	public void E2_death_and_save_me () {
		PlayerPrefs.SetInt("my_coins", 1000);
		load();
		trigger<endlessCheckpoint>("checkpoint", 3).deathTrigger = death;
		trigger<BoxCollider>("killer", 8).tag = "killer";
		frames(70);
		Assert.False(control.enabled || find("jumpButton"));
		Assert.Equal("Die", death.animator.state);
		Assert.True(get<AudioSource>("deathSFX").isPlaying);
		float stopped = chunks.dist;
		frames(60);
		Assert.True(find("saveMe") && find("endBlood") && find("POWERUPS") && !find("storeButton"));
		Assert.Equal("300", get<Text>("saveMePrice").text);
		Assert.Equal(-180, find("POWERUPS").transform.localPosition.x);
		death.saveYes();
		frames(1);
		Assert.Equal(3, x);
		Assert.Equal(stopped, chunks.dist);
		Assert.Equal(700, PlayerPrefs.GetInt("my_coins"));
		frames(150);
		Assert.True(control.enabled && find("jumpButton") && !find("POWERUPS"));
		Assert.Equal(1.43f, control.GetComponent<CharacterController>().center.y);
		frames(120);
		Assert.True(chunks.dist > stopped + 2);
		Assert.Equal("600", get<Text>("saveMePrice").text);
	}

	/// <summary>
	/// An enemy opens save-me without the death sound; a fall shows endBlood at once and stops the
	/// camera's vertical follow.
	/// </summary>
	[Fact]
	public void an_enemy_or_a_fall_opens_save_me_and_short_coins_open_the_store () {
		load();
		trigger<BoxCollider>("enemy", 4).tag = "enemy";
		frames(120);
		Assert.True(find("saveMe") && !get<AudioSource>("deathSFX").isPlaying);
		death.saveYes();
		Assert.True(find("store") && find("saveMe"));
		death.saveNo();
		Assert.True(find("endMenu") && !find("POWERUPS") && !find("saveMe"));
		load();
		trigger<BoxCollider>("fall", 4).tag = "fall";
		frames(40);
		Assert.True(find("endBlood"));
		Assert.False(get<SmoothFollow2D>("GameObject 8").yFollow);
		frames(40);
		Assert.True(find("saveMe") && !control.enabled);
	}

	/// <summary>
	/// The coin at x 3 is picked up before the killer and sets gotLucky, so saveNo opens the lucky
	/// menu. card0 then sits under the centre tap; if it shows backs[1], coins go from 50 to 250.
	/// </summary>
	[Fact]
	public void E3_lucky_card () {
		PlayerPrefs.SetInt("my_coins", 50);
		load();
		luckyCoin lucky = trigger<luckyCoin>("luckyCoin", 3);
		lucky.gameObject.AddComponent<Animator>();
		lucky.deathTrigger = death;
		trigger<BoxCollider>("killer", 8).tag = "killer";
		frames(130);
		Assert.True(death.gotLucky);
		Assert.False(lucky);
		death.luckyMenu.transform.position = Camera.main.transform.position + new Vector3(0, 0, 10);
		death.saveNo();
		Assert.True(find("luckyMenu") && !find("saveMe"));
		frames(1);
		luckyCard card = get<luckyCard>("card0");
		int coins = new int[] { 100, 200, 300, 0 }[System.Array.IndexOf(card.backs, card.backSprite.sprite)];
		Host.MouseDown(640, 360);
		Host.MouseUp(640, 360);
		frames(100);
		Assert.True(card.rotate);
		Assert.Equal(50 + coins, PlayerPrefs.GetInt("my_coins"));
		frames(90);
		Assert.True(find("endMenu") && !find("luckyMenu") && !find("POWERUPS"));
	}

	[Fact]
	public void E4_end_menu_and_leaderboard () {
		load();
		trigger<BoxCollider>("killer", 10).tag = "killer";
		for (int i = 0; i < 3; i++) hud.getCoin1();
		hud.getCoin2();
		frames(150);
		death.saveNo();
		int score = (int)Mathf.Floor(chunks.dist) + 30 + 20;
		Assert.Equal("" + Mathf.Floor(chunks.dist), get<Text>("runText").text);
		Assert.Equal("3", get<Text>("coinText").text);
		Assert.Equal(score, PlayerPrefs.GetInt("hscore"));
		Assert.Equal(score, get<playGamesStandIn>("gPlay").bestScore);
		Assert.EndsWith("" + score, get<Text>("hScoreText").text);
		frames(120);
		Assert.EndsWith(" " + score, get<Text>("scoreText").text);
		Assert.True(find("endMenu").transform.localScale.x >= 2);
		find("endMenu").SendMessage("showLeader");
		find("endMenu").SendMessage("showit");
		load();
		trigger<BoxCollider>("killer", 5).tag = "killer";
		frames(150);
		death.saveNo();
		Assert.Equal(score, PlayerPrefs.GetInt("hscore"));
		Assert.Equal(0, get<playGamesStandIn>("gPlay").bestScore);
	}

	/// <summary>
	/// From 20000 coins, the first checkButton costs 250, and the second check with path, shield
	/// and throw costs 400. Character 1 costs 10000 and the next five calls cost 1700. Neither
	/// changeChar(2) nor the billing calls change coins, so the reload keeps 7650 along with the
	/// chosen items.
	/// </summary>
	[Fact]
	public void E5_endless_store () {
		PlayerPrefs.SetInt("my_coins", 20000);
		load(false);
		store.checkButton();
		Assert.Equal(2, hud.i);
		Assert.Equal(19750, PlayerPrefs.GetInt("my_coins"));
		store.checkButton();
		Assert.Equal(1, hud.i);
		store.pathButton();
		store.shieldButton();
		store.throwButton();
		Assert.True(hud.gotMagnet && find("shieldIcon") && control.canThrow);
		Assert.Equal(19350, PlayerPrefs.GetInt("my_coins"));
		store.changeChar(1);
		Assert.Equal(9350, PlayerPrefs.GetInt("my_coins"));
		Assert.True(find("panel2") && !find("panel0") && !find("charPrice1"));
		Assert.Equal(store.chars[1].GetComponent<Animator>(), control.crashAnimator);
		store.changeChar(0);
		store.changeChar(1);
		store.getPrice(500);
		store.changeWeapon(2);
		store.changeCloth3(1);
		Assert.Equal(7650, PlayerPrefs.GetInt("my_coins"));
		Assert.Equal(2, control.attackNumber);
		Assert.Equal(store.clothSpriteC3_1[0], store.clothSpriteRenderersC3[0].sprite);
		store.changeChar(2);
		Assert.True(find("store") && !find("gameStartbutton"));
		store.closeStore();
		Assert.True(!find("store") && find("gameStartbutton"));
		store.iapBuyCoin(4);
		store.iapBuyCoin(6);
		Application.LoadLevel(Application.loadedLevel);
		frames(2);
		Assert.Equal(7650, PlayerPrefs.GetInt("my_coins"));
		Assert.True(find("char1") && !find("char0") && find("panel2") && !find("weaponPrice2"));
		Assert.Equal(store.weaponSprites[2], store.weaponSpriteRenderer[1].sprite);
		Assert.Equal(store.clothSpriteC3_1[0], store.clothSpriteRenderersC3[0].sprite);
		store.unlockE();
		frames(2);
		Assert.False(find("charPrice5") || find("weaponPrice5") || find("clothPrice6_2"));
	}

	/// <summary>
	/// At 100 coins a 500 item and the shield are refused; the two buyCoin2 calls leave 150, and a
	/// 120 item then leaves 30.
	/// </summary>
	[Fact]
	public void buying_an_item_or_powerups_takes_only_what_is_held () {
		PlayerPrefs.SetInt("my_coins", 100);
		load(false);
		store.buyItem(500);
		store.shieldButton();
		Assert.Equal(100, PlayerPrefs.GetInt("my_coins"));
		Assert.True(find("store") && !find("shieldIcon"));
		store.buyCoin2(30);
		store.buyCoin2(50);
		Assert.Equal(150, PlayerPrefs.GetInt("my_coins"));
		frames(10);
		Assert.Equal("150", store.myCoinsText.text);
		store.buyItem(120);
		Assert.Equal(30, PlayerPrefs.GetInt("my_coins"));
	}
}
