// The start: does the host's part for one story level (builds its scene as Unity would load it, registers it as the level loader)
// and plays it like a player: start, run, jump, double jump, slide, attack, pause and resume.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Creates a named object, hangs it under parent when one is given, then adds each listed type
	/// in order; AddComponent first adds any RequireComponent types, and a Transform type replaces
	/// the object's own Transform.
	/// </summary>
	public static GameObject make (string name, Transform parent, params Type[] types) {
		GameObject o = new GameObject(name);
		if (parent) o.transform.parent = parent;
		foreach (Type t in types) o.AddComponent(t);
		return o;
	}
	/// <summary>
	/// Returns the component just added; for RectTransform this works because AddComponent swaps it
	/// in as the object's transform.
	/// </summary>
	public static T add<T> (string name, Transform parent = null) where T : Component {
		return make(name, parent, typeof(T)).GetComponent<T>();
	}

	// the Player as the scripts expect it, standing at (x, y) on a floor
	public static SidescrollControl player (float x, float y) {
		// A box 4000 wide centred at x 1990 spans x -10 to 3990; being 1 high and centred at y
		// -0.5, its top is at y 0, where the player stands.
		BoxCollider floor = add<BoxCollider>("floor");
		floor.size = new Vector3(4000, 1, 1);
		floor.transform.position = new Vector3(1990, -0.5f, 0);
		foreach (string n in new string[] { "jumpSFX", "jump2SFX", "knifeSFX" }) add<AudioSource>(n);
		GameObject p = make("Player", null, typeof(SidescrollControl), typeof(BoxCollider), typeof(checkPointStarter));
		p.tag = "Player";
		p.transform.position = new Vector3(x, y, 0);
		// No CharacterController is listed above, so it must arrive through a RequireComponent on
		// a listed type; without one this is null and the next line throws.
		CharacterController character = p.GetComponent<CharacterController>();
		character.radius = 0.6f;
		character.height = 2.42f;
		// A centre of 1.43 and a height of 2.42 put the capsule from 0.22 to 2.64 above the
		// transform.
		character.center = new Vector3(0, 1.43f, 0);
		SidescrollControl control = p.GetComponent<SidescrollControl>();
		control.crashAnimator = add<Animator>("crash", p.transform);
		control.crashTransform = control.crashAnimator.transform;
		control.crashTransform.localScale = new Vector3(0.0055f, 0.0055f, 1);
		control.deathTriggerCollider = p.GetComponent<BoxCollider>();
		// This trigger sits on the same object as the CharacterController, and the host skips
		// pairs inside one object, so it never fires against its own player.
		control.deathTriggerCollider.isTrigger = true;
		control.deathTriggerCollider.center = new Vector3(0, 1.5f, 0);
		control.deathTriggerCollider.size = new Vector3(1, 2.85f, 1);
		// A child 4 ahead and 2 up, so it moves with the player and gives the camera its target.
		add<Transform>("camSmoothAim", p.transform).localPosition = new Vector3(4, 2, 0);
		return control;
	}

	// a story level: the player, the camera, the HUD, the buttons, the pause menu, the store, coins, a checkpoint and a hazard
	public static void level (string name) {
		SidescrollControl control = player(0, 0);
		// While disabled, the player gets no OnEnable, Start or Update from the host until
		// something enables it.
		control.enabled = false;
		foreach (string n in new string[] { "clickAudio", "checkpointSFX", "coinBigAudio", "powerUpAudio", "openStoreAudio", "buyCoinAudio", "boshkeSFX1" })
			add<AudioSource>(n);
		for (int i = 1; i <= 4; i++) add<AudioSource>("coin" + i + "Audio");
		SmoothFollow2D follow = add<SmoothFollow2D>("GameObject 8");
		follow.gameObject.AddComponent<Camera>();
		// The MainCamera tag lets Camera.main find this camera for the host's mouse raycasts.
		follow.tag = "MainCamera";
		follow.target = GameObject.Find("camSmoothAim").transform;
		// Starts on the aim point (0 + 4, 0 + 2) with z at -10, so it moves only as the player
		// moves.
		follow.transform.position = new Vector3(4, 2, -10);

		Transform canvas = add<RectTransform>("Canvas");
		Transform counters = add<RectTransform>("counters", canvas);
		hudManager hud = add<hudManager>("hudManager");
		hud.coinText = add<Text>("coinText", counters);
		hud.coinText2 = add<Text>("coinText2", counters);
		add<timer>("timer 1");
		vocalSfx vocal = add<vocalSfx>("SFXvocal");
		vocal.startAudio = add<AudioSource>("vocalStart", vocal.transform);
		vocal.deathAudio = add<AudioSource>("vocalDeath", vocal.transform);
		vocal.endAudio = add<AudioSource>("vocalEnd", vocal.transform);
		add<adsStandIn>("unityADs");
		add<adsStandIn>("myAdColony");
		add<billingStandIn>("IabGameObject");

		startButton start = add<startButton>("startButton", canvas);
		start.jumpButton = add<RectTransform>("jumpButton", canvas).gameObject;
		start.slideButton = add<RectTransform>("slideButton", canvas).gameObject;
		start.ha = add<RectTransform>("ha", canvas).gameObject;
		start.attackButton = add<Image>("attackButton", canvas).gameObject;
		start.pauseButton = add<RectTransform>("pauseButton", canvas).gameObject;
		start.retryButton = add<RectTransform>("retryButton", canvas).gameObject;
		start.endMenu = add<RectTransform>("endMenu", canvas).gameObject;
		start.loading = add<RectTransform>("loading", canvas).gameObject;
		// Hidden at once; GameObject.Find skips inactive objects, so these can be reached only
		// through the fields set here.
		start.endMenu.SetActive(false);
		start.loading.SetActive(false);
		start.nextLevel = "se1_l02";
		start.pauseMenu = pauseMenu(canvas);

		powerUps store = add<powerUps>("POWERUPS", canvas);
		store.checkButtonImage = add<Image>("checkButton", store.transform);
		store.pathButtonImage = add<Image>("pathButton", store.transform);
		store.checkText = add<Text>("checkText", store.transform);
		store.pathText = add<Text>("pathText", store.transform);
		store.myCoinsText = add<Text>("myCoins", store.transform);
		store.checkCoin = add<RectTransform>("checkCoin", store.transform).gameObject;
		store.pathCoin = add<RectTransform>("pathCoin", store.transform).gameObject;
		store.store = add<RectTransform>("store", canvas).gameObject;
		store.store.SetActive(false);
		store.gameStartbutton = start.gameObject;
		store.gameRetrybutton = start.retryButton;
		store.gamePausebutton = start.pauseButton;
		store.hv = add<RectTransform>("hv", canvas).gameObject;
		add<RectTransform>("backFade", canvas);
		add<powerCheck>("powerCheck");

		Transform coins = add<Transform>("coins");
		// Four coins at x 8, 11, 14 and 17 (8 + 3i), all 1.5 up.
		for (int i = 0; i < 4; i++) {
			coin c = make("coin", coins, typeof(SphereCollider), typeof(Animator), typeof(coin)).GetComponent<coin>();
			c.transform.position = new Vector3(8 + 3 * i, 1.5f, 0);
			c.GetComponent<SphereCollider>().isTrigger = true;
			c.GetComponent<Animator>().enabled = false;
		}
		coin2 big = make("bigCoin", null, typeof(SphereCollider), typeof(Animator), typeof(coin2)).GetComponent<coin2>();
		big.transform.position = new Vector3(24, 1.5f, 0);
		big.GetComponent<SphereCollider>().isTrigger = true;

		Transform checks = add<Transform>("CHECKPOINTS");
		checkPoint check = make("checkPoint", checks, typeof(BoxCollider), typeof(checkPoint)).GetComponent<checkPoint>();
		// Checkpoint at x 30 with a trigger 6 tall, past the coins at 8 to 24 and before the
		// hazard at 40.
		check.transform.position = new Vector3(30, 0, 0);
		check.GetComponent<BoxCollider>().isTrigger = true;
		check.GetComponent<BoxCollider>().size = new Vector3(1, 6, 1);
		add<Animator>("flag", check.transform).enabled = false;
		add<Transform>("PATH");

		boshkehKiller hazard = make("hazard", null, typeof(BoxCollider), typeof(boshkehKiller)).GetComponent<boshkehKiller>();
		// Hazard at x 40; its trigger is 20 tall around y 8, so it spans y -2 to 18.
		hazard.transform.position = new Vector3(40, 8, 0);
		hazard.GetComponent<BoxCollider>().isTrigger = true;
		hazard.GetComponent<BoxCollider>().size = new Vector3(1, 20, 1);
		hazard.speedY = -6;
		hazard.dY = 6;
		add<Animator>("barrel", hazard.transform).enabled = false;
	}

	/// <summary>
	/// Builds the menu's children by name, with starOn and starText numbered 1 to 3, then links the
	/// texts through Transform.Find, which matches direct children by exact name, so those names
	/// must agree.
	/// </summary>
	static GameObject pauseMenu (Transform canvas) {
		pauseMenu menu = add<pauseMenu>("pauseMenu", canvas);
		foreach (string n in new string[] { "back", "resumeButton", "restarButton", "homeButton", "starOff1", "starOff2", "starOff3" })
			add<RectTransform>(n, menu.transform);
		for (int i = 1; i <= 3; i++) {
			make("starOn" + i, menu.transform, typeof(Image), typeof(pauseStar));
			add<Text>("starText" + i, menu.transform);
		}
		menu.starText1 = menu.transform.Find("starText1").GetComponent<Text>();
		menu.starText2 = menu.transform.Find("starText2").GetComponent<Text>();
		menu.starText3 = menu.transform.Find("starText3").GetComponent<Text>();
		return menu.gameObject;
	}

	/// <summary>
	/// Builds the level once, then plays 600 frames of 1/60 s, which is 10 seconds of game time
	/// while unpaused.
	/// </summary>
	public static void Main () {
		Host.Reset();
		Host.levelLoader = level;
		// Load builds the scene at once, but the scripts get OnEnable and Start only in the next
		// Frame.
		Host.Load("se1_l01");
		// This frame runs Start, so hudManager has read its coin counts before the loop prints
		// them.
		Host.Frame(1f / 60);
		startButton start = GameObject.Find("startButton").GetComponent<startButton>();
		SidescrollControl control = GameObject.Find("Player").GetComponent<SidescrollControl>();
		hudManager hud = GameObject.Find("hudManager").GetComponent<hudManager>();
		start.startButtonEvent();
		for (int f = 1; f <= 600; f++) {
			// Taps come at frame 90 (1.5 s), then at 240 and 255, 0.25 s apart, for the jump and
			// double jump.
			if (f == 90 || f == 240 || f == 255) control.button();
			if (f == 360) control.slideButtonEvent();
			if (f == 450) control.attackButtonEvent();
			// Pause comes at frame 500 (about 8.33 s) and resume at 530; the inputs go in before
			// Frame, so that frame's Update already sees them.
			if (f == 500) start.pauseButtonEvent();
			if (f == 530) start.resumeButtonEvent();
			Host.Frame(1f / 60);
			// Prints every 30 frames; the paused mark shows while timeScale is 0, when Frame hands
			// out a zero deltaTime.
			if (f % 30 == 0)
				Console.WriteLine("t=" + (f / 60f).ToString("0.0") + "s x=" + control.transform.position.x.ToString("0.00") + " y=" + control.transform.position.y.ToString("0.00")
					+ " anim=" + control.crashAnimator.state + " coins=" + hud.coin1 + " big=" + hud.coin2 + (Time.timeScale == 0 ? " (paused)" : ""));
		}
		// loadedLevelName stays se1_l01 unless a script called Application.LoadLevel, which the
		// host carries out at the end of a frame.
		Console.WriteLine("level " + Application.loadedLevelName + " played: player at x=" + control.transform.position.x.ToString("0.00") + " with " + hud.coin1 + " coins and " + hud.coin2 + " big coins");
	}
}
