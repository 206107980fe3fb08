/*
 * Drives the story levels end to end. Each test either loads a level through Host with
 * Program.level as the builder, or builds a lone player or boss, and then runs frames of 1/60 s.
 * It checks positions, animator states, PlayerPrefs values and which named objects exist. Props
 * are placed as trigger boxes in the runner's path, and their fields are wired by hand to objects
 * made with add. Scene resets Host around every test and seeds Random with 1, so every frame count
 * and exact number below assumes that fresh, fixed start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The shortcuts below look up their object by name on every access, so after a retry or reload
/// they return the newly built object, not the one that existed when the test began.
/// </summary>
public class StoryTests : Scene {
	static startButton start { get { return get<startButton>("startButton"); } }
	static SidescrollControl control { get { return get<SidescrollControl>("Player"); } }
	static hudManager hud { get { return get<hudManager>("hudManager"); } }
	static float x { get { return find("Player").transform.position.x; } }

	/// <summary>
	/// The loader is set before Host.Load so that the level is built by Program.level. The single
	/// frame lets the new objects run once before anything is asserted.
	/// </summary>
	static void load () {
		Host.levelLoader = Program.level;
		Host.Load("se1_l01");
		frames(1);
	}
	/// <summary>
	/// Starts the run by calling startButtonEvent directly; L1 covers starting with the Space key
	/// instead.
	/// </summary>
	static void play () {
		load();
		start.startButtonEvent();
	}
	/// <summary>
	/// Makes a trigger box of size 1 x height x 1 at (px, py, 0), so the player passes through it
	/// rather than being blocked. With the default height 6 it reaches three units above and below
	/// py.
	/// </summary>
	static T prop<T> (string name, float px, float py, float height = 6) where T : Component {
		GameObject o = make(name, null, typeof(BoxCollider), typeof(T));
		o.transform.position = new Vector3(px, py, 0);
		o.GetComponent<BoxCollider>().isTrigger = true;
		o.GetComponent<BoxCollider>().size = new Vector3(1, height, 1);
		return o.GetComponent<T>();
	}

	[Fact]
	public void L1_set_up_and_start_a_level () {
		load();
		// Before start the counters are absent and the player stays at x 0 for 30 frames; Space
		// then starts the run.
		Assert.False(find("counters"));
		Assert.Equal(new Vector2(160, 160), find("jumpButton").GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(0, get<Image>("attackButton").color.a);
		frames(30);
		Assert.Equal(0, x, 3);
		Host.KeyDown(KeyCode.Space);
		frames(1);
		Assert.True(get<AudioSource>("vocalStart").isPlaying);
		Assert.True(find("counters") && !find("pauseMenu") && !find("POWERUPS") && !find("backFade"));
		Assert.Equal(-9.8f, Physics.gravity.y);
		frames(60);
		// Sixty frames is one second of play, in which the player must pass x 5.
		Assert.True(x > 5);
	}

	[Fact]
	public void L2_pause_and_resume () {
		play();
		frames(30);
		Transform menu = start.pauseMenu.transform;
		// The star's alpha is cleared first so the check below proves that pausing makes it
		// visible, rather than it being visible already.
		menu.Find("starOn1").GetComponent<Image>().color = new Color(1, 1, 1, 0);
		start.pauseButtonEvent();
		Assert.Equal(0, Time.timeScale);
		Assert.False(find("pauseButton"));
		// With timeScale 0, thirty more frames must leave x exactly where it was when paused.
		float paused = x;
		frames(30);
		Assert.Equal(paused, x);
		Assert.Equal(new Vector3(0, -70, 0), menu.Find("resumeButton").localPosition);
		Assert.Equal(1, menu.Find("starOn1").GetComponent<Image>().color.a);
		Assert.Equal("100", get<Text>("starText1").text);
		start.resumeButtonEvent();
		frames(30);
		Assert.True(x > paused + 2 && !find("pauseMenu") && find("retryButton"));
	}

	[Fact]
	public void L3_retry_home_next_and_end () {
		play();
		frames(60);
		// The old player is kept so Assert.False(before) can show it was destroyed. A destroyed
		// UnityEngine.Object converts to false.
		GameObject before = find("Player");
		// coin_1 is set to 5 so the reset to 0 after the retry is visible.
		PlayerPrefs.SetInt("coin_1", 5);
		start.retryButtonEvent();
		Assert.True(find("loading"));
		frames(2);
		Assert.False(before);
		Assert.Equal(0, x, 3);
		Assert.Equal(0, PlayerPrefs.GetInt("coin_1"));
		start.homeButtonEvent();
		frames(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("returnFromGame"));
		load();
		// Retry, home and next are the first three of these calls in this test, so next is the
		// third and asks for an ad. As the ad test shows, the first ad goes to unityADs.
		start.nextButtonEvent();
		Assert.Equal(1, get<adsStandIn>("unityADs").shown);
		frames(1);
		Assert.Equal("se1_l02", Application.loadedLevelName);
		play();
		start.end();
		Assert.True(find("endMenu") && !find("Player") && !find("jumpButton"));
		load();
		// endCity runs as a coroutine. The camera follow is switched off at once, and the end menu
		// appears after more than 30 frames but within 61, between 0.5 and about 1.02 seconds.
		start.StartCoroutine(start.endCity());
		Assert.False(get<SmoothFollow2D>("GameObject 8").enabled);
		frames(30);
		Assert.False(find("endMenu"));
		frames(31);
		Assert.True(find("endMenu"));
		// power1 is set so bossEnd can be seen clearing it while it loads se1_l02.
		PlayerPrefs.SetInt("power1", 1);
		start.bossEnd();
		frames(1);
		Assert.Equal("se1_l02", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("power1"));
	}

	[Fact]
	public void every_third_retry_home_or_next_asks_for_an_ad_alternating_unless_bought () {
		load();
		adsStandIn unity = get<adsStandIn>("unityADs"), colony = get<adsStandIn>("myAdColony");
		// Six home presses make calls 3 and 6 ask for an ad, giving two ads, one from each source,
		// so the sources alternate.
		for (int i = 0; i < 6; i++) start.homeButtonEvent();
		Assert.Equal(2, unity.shown + colony.shown);
		Assert.Equal(1, unity.shown);
		PlayerPrefs.SetInt("bought", 1);
		// With bought set, three more retries add no ad, although the ninth call would otherwise
		// be a third call.
		for (int i = 0; i < 3; i++) start.retryButtonEvent();
		Assert.Equal(2, unity.shown + colony.shown);
	}

	[Fact]
	public void L4_run_and_jump () {
		// Builds only a player at the origin with no level, so the run and jump are tested on
		// their own.
		SidescrollControl control = Program.player(0, 0);
		frames(30);
		CharacterController character = control.GetComponent<CharacterController>();
		Assert.True(character.isGrounded);
		Assert.True(control.transform.position.x > 2);
		float floorY = control.transform.position.y;
		// The first press starts Jump; a second press in the air becomes Jump2. After 120 frames
		// the player must land back on the same floor height.
		control.button();
		Assert.Equal("Jump", control.crashAnimator.state);
		frames(20);
		Assert.True(control.transform.position.y > floorY + 2);
		control.button();
		Assert.Equal("Jump2", control.crashAnimator.state);
		frames(120);
		Assert.True(character.isGrounded);
		Assert.Equal(floorY, control.transform.position.y, 3);
	}

	[Fact]
	public void wall_jump_only_after_wallJump_and_against_a_wall () {
		SidescrollControl control = Program.player(0, 0);
		// The wall box spans x 4.5 to 5.5 and y 0 to 10, so the jumping runner is stopped against
		// it at x 3.9.
		add<BoxCollider>("wall").transform.position = new Vector3(5, 5, 0);
		find("wall").GetComponent<BoxCollider>().size = new Vector3(1, 10, 1);
		frames(30);
		control.button();
		frames(30);
		Assert.Equal(3.9f, control.transform.position.x, 2);
		// Without wallJump, more presses against the wall only give Jump2.
		control.button();
		control.button();
		Assert.Equal("Jump2", control.crashAnimator.state);
		// After wallJump, touching the wall gives Stop_wall_jump. The next press gives Wall_jump,
		// with negative x velocity and a mirrored sprite scale, and carries the player back below
		// x 3.8.
		control.wallJump();
		frames(2);
		Assert.Equal("Stop_wall_jump", control.crashAnimator.state);
		control.button();
		Assert.Equal("Wall_jump", control.crashAnimator.state);
		Assert.True(control.velocity.x < 0);
		Assert.Equal(-0.0055f, control.crashTransform.localScale.x);
		frames(10);
		Assert.True(control.transform.position.x < 3.8f);
	}

	[Fact]
	public void L5_slide_attack_throw_swipe_and_tutorial () {
		play();
		// The tutorial trigger at x 6 slows time to 0.3 and shows its help. The next press
		// restores full speed, hides the help and removes the trigger one frame later.
		tutorialTimer tutor = prop<tutorialTimer>("jumpTutor", 6, 0);
		tutor.helpUi = add<RectTransform>("help").gameObject;
		frames(60);
		Assert.Equal(0.3f, Time.timeScale, 3);
		Assert.True(tutor.helpUi.activeSelf);
		control.button();
		Assert.Equal(1, Time.timeScale);
		Assert.False(tutor.helpUi.activeSelf);
		frames(1);
		Assert.False(tutor);
		frames(120);
		control.slideButtonEvent();
		frames(2);
		Assert.Equal("Slide", control.crashAnimator.state);
		// Sliding drops the controller height to 0.5 while the player stays grounded. After 70
		// frames the state is Run again with height 2.42.
		Assert.Equal(0.5f, control.GetComponent<CharacterController>().height);
		Assert.True(control.GetComponent<CharacterController>().isGrounded);
		frames(70);
		Assert.Equal("Run", control.crashAnimator.state);
		Assert.Equal(2.42f, control.GetComponent<CharacterController>().height);
		control.attackButtonEvent();
		frames(2);
		// Attacks alternate: the first gives Attack2, the next one Attack1.
		Assert.Equal("Attack2", control.crashAnimator.state);
		Assert.True(get<AudioSource>("knifeSFX").isPlaying);
		frames(40);
		control.attackButtonEvent();
		frames(2);
		Assert.Equal("Attack1", control.crashAnimator.state);
		frames(40);
		// With canThrow set, an attack spawns a copy of throwObject within 13 frames. Instantiate
		// names the copy knife(Clone).
		control.canThrow = true;
		control.throwObject = add<Transform>("knife").gameObject;
		control.throwTrans = control.transform;
		control.attackButtonEvent();
		frames(13);
		Assert.True(find("knife(Clone)"));
		control.button();
		frames(20);
		// A swipe from screen y 500 down to 300 while in the air gives Break_Down and a fall
		// faster than 5 units per second.
		Host.MouseDown(600, 500);
		frames(1);
		Host.MouseUp(600, 300);
		frames(1);
		Assert.Equal("Break_Down", control.crashAnimator.state);
		Assert.True(control.velocity.y < -5);
	}

	[Fact]
	public void L6_turn_scale_and_teleport () {
		play();
		// The scale trigger at x 3 shrinks the player to 0.8. The turn at x 6 with dir 2 reverses
		// the run and moves the camera aim to local x -4.
		prop<changePlayerScale>("scale", 3, 0);
		prop<changeDir>("turn", 6, 0).dir = 2;
		Transform aim = find("camSmoothAim").transform;
		frames(60);
		Assert.Equal(0.8f, find("Player").transform.localScale.x, 1);
		Assert.False(control.isForward);
		Assert.Equal(-4, aim.localPosition.x);
		frames(60);
		Assert.True(x < 4);
		Assert.Equal(-0.0055f, control.crashTransform.localScale.x);
		// The gate at x -4 lies on the return path. While teleporting, the player's local z is 40;
		// afterwards it is 9.34 near the exit at (20, 5), and the 0.8 scale is kept.
		teleport gate = prop<teleport>("gate", -4, 0);
		gate.count = 10;
		gate.exitPos = add<Transform>("exit");
		gate.exitPos.position = new Vector3(20, 5, 0);
		frames(20);
		Assert.True(control.isTeleport);
		Assert.Equal(40, find("Player").transform.localPosition.z);
		frames(12);
		Assert.False(control.isTeleport);
		Assert.True(x > 15);
		Assert.Equal(0.8f, find("Player").transform.localScale.y);
		Assert.Equal(9.34f, find("Player").transform.localPosition.z);
	}

	[Fact]
	public void L7_coins_and_hud () {
		// The level is built without a frame so the magnet is granted and magnetMover is added to
		// the first four coins before they first run.
		Host.levelLoader = Program.level;
		Host.Load("se1_l01");
		hud.gotMagnet = true;
		GameObject first = find("coins").transform.GetChild(0).gameObject;
		for (int i = 0; i < 4; i++) find("coins").transform.GetChild(i).gameObject.AddComponent<magnetMover>().player = find("Player").transform;
		frames(1);
		start.startButtonEvent();
		frames(45);
		// After 45 frames one coin is counted, its sound plays and the first coin has been pulled
		// back before x 8.
		Assert.Equal("1", hud.coinText.text);
		Assert.True(get<AudioSource>("coin1Audio").isPlaying);
		Assert.True(first.transform.position.x < 8);
		frames(300);
		Assert.Equal(4, hud.coin1);
		Assert.Equal("1", hud.coinText2.text);
		// By the end all four coins are counted, no coins remain and bigCoin is gone.
		Assert.Equal(0, find("coins").transform.childCount);
		Assert.False(find("bigCoin"));
	}

	[Fact]
	public void L8_checkpoint_saves_and_a_reload_restores_it () {
		// power1 turns checkpoints on. The loader adds a BOSS after every build, including the
		// reload below, so its restored position can be checked.
		PlayerPrefs.SetInt("power1", 1);
		Host.levelLoader = n => { Program.level(n); add<Transform>("BOSS"); };
		Host.Load("se1_l01");
		frames(1);
		start.startButtonEvent();
		frames(360);
		// The checkpoint stores the player's position, the coin counts and an elapsed time over 4
		// seconds.
		Assert.Equal(33.84f, PlayerPrefs.GetFloat("check_x"), 3);
		Assert.Equal(4.55f, PlayerPrefs.GetFloat("check_y"), 3);
		Assert.Equal(4, PlayerPrefs.GetInt("coin_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("coin_2"));
		Assert.True(PlayerPrefs.GetFloat("check_time") > 4);
		Assert.True(get<AudioSource>("checkpointSFX").isPlaying && get<Animator>("flag").enabled);
		// Reloading the same level puts the player at the saved point. The BOSS goes to (41.34,
		// -4.45), which is 7.5 ahead of and 9 below the checkpoint (41.34 - 33.84 = 7.5; -4.45 -
		// 4.55 = -9).
		Application.LoadLevel(Application.loadedLevel);
		frames(2);
		Assert.Equal(new Vector3(33.84f, 4.55f, 0), find("Player").transform.position);
		Assert.Equal(new Vector3(41.34f, -4.45f, 0), find("BOSS").transform.position);
		Assert.Equal(4, hud.coin1);
		Assert.False(find("POWERUPS") || find("backFade"));
		Assert.True(get<timer>("timer 1").time > 4);
	}

	[Fact]
	public void L9_story_store () {
		PlayerPrefs.SetInt("my_coins", 400);
		load();
		GameObject store = find("POWERUPS");
		Assert.False(find("CHECKPOINTS"));
		store.SendMessage("checkButton");
		// Buying checkpoints takes 350 of the 400 coins and sets power1. Pressing checkButton
		// again at 311 returns the 350 and removes the checkpoints.
		Assert.Equal(50, PlayerPrefs.GetInt("my_coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("power1"));
		Assert.True(find("CHECKPOINTS") && !find("checkCoin"));
		store.SendMessage("pathButton");
		Assert.True(find("store") && !find("startButton") && !find("hv"));
		Assert.Equal(0, PlayerPrefs.GetInt("power2"));
		store.SendMessage("closeStore");
		Assert.True(!find("store") && find("startButton") && find("hv"));
		store.SendMessage("checkButton");
		Assert.Equal(400, PlayerPrefs.GetInt("my_coins"));
		Assert.False(find("CHECKPOINTS"));
		frames(120);
		Assert.Equal("400", get<Text>("myCoins").text);
		// Calling iapBuyCoin for each of the values 1 to 7 leaves the saved coins unchanged in
		// this run.
		for (int i = 1; i <= 7; i++) store.SendMessage("iapBuyCoin", i);
		Assert.Equal(400, PlayerPrefs.GetInt("my_coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("unlock_s"));
		store.SendMessage("unlockSE");
		frames(1);
		// After unlockSE, unlock_s plus unlock_e must equal 2, and the main menu must be loaded.
		Assert.Equal(1, PlayerPrefs.GetInt("unlock_s") + PlayerPrefs.GetInt("unlock_e") - 1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void L10_hazards_and_props () {
		load();
		add<AudioSource>("koozehSFX");
		add<AudioSource>("breakDownSFX1");
		// The saw at x 3 has its child animator switched off; it must be on and moving once the
		// player comes near.
		arreMove arre = prop<arreMove>("arreMove", 3, 0);
		arre.speedX = 2;
		arre.dX = 1;
		Animator arreAnim = add<Animator>("arre", arre.transform);
		arreAnim.enabled = false;
		// The barrel's box spans y -1 to 9. It falls with speedY -4 and must end between y 1.9 and
		// 2. Its child is tagged killer while falling, then untagged with its Animator removed
		// after the attack.
		boshkehKiller barrel = prop<boshkehKiller>("barrel", 5, 4, 10);
		barrel.speedY = -4;
		barrel.dY = 2;
		GameObject boshkeh = add<Animator>("boshkeh", barrel.transform).gameObject;
		activator act = prop<activator>("activator", 7, 0);
		act.killerObject = add<Transform>("killed").gameObject;
		act.killerObject.SetActive(false);
		// breakDown at x 10 plays its sound, disables the door collider, plays enter and fades the
		// upper layer out and the black layer in.
		breakDown broken = prop<breakDown>("breakDown", 10, 0);
		broken.takhteh = true;
		broken.layerUp = add<SpriteRenderer>("up");
		broken.layerBlack = add<SpriteRenderer>("black");
		broken.layerBlack.color = new Color(1, 1, 1, 0);
		broken.doorEnter = add<Animator>("doorEnter");
		broken.animName = "enter";
		broken.doorCollider = add<BoxCollider>("doorCollider");
		broken.doorCollider.transform.position = new Vector3(0, 30, 0);
		// Two trains share x 14. The default-speed one fades outside[0] below half alpha within 30
		// frames; within 70 more frames both have their last sprite at full alpha.
		trainEnter train = prop<trainEnter>("train", 14, 0);
		train.GetComponent<BoxCollider>().size = new Vector3(6, 6, 1);
		SpriteRenderer[] outside = new SpriteRenderer[4];
		for (int i = 0; i < 4; i++) outside[i] = add<SpriteRenderer>("outside" + i);
		train.outSprite1 = outside[0]; train.outSprite2 = outside[1]; train.outSprite3 = outside[2]; train.outSprite4 = outside[3];
		trainEnter slow = prop<trainEnter>("slowTrain", 14, 0);
		slow.fadeSpeed = 0.5f;
		SpriteRenderer[] far = new SpriteRenderer[4];
		for (int i = 0; i < 4; i++) far[i] = add<SpriteRenderer>("far" + i);
		slow.outSprite1 = far[0]; slow.outSprite2 = far[1]; slow.outSprite3 = far[2]; slow.outSprite4 = far[3];
		// With 0.5 s timings, the spikes' collider is off and the normal animation is playing
		// after 40 frames.
		timerKiller spikes = make("spikes", null, typeof(Animator), typeof(BoxCollider), typeof(timerKiller)).GetComponent<timerKiller>();
		spikes.killerTime = spikes.normalTime = 0.5f;
		spikes.normalAnimName = "normal";
		ajan guard = make("ajan", null, typeof(ajan)).GetComponent<ajan>();
		Animator guardAnim = add<Animator>("guard", guard.transform);
		prop<bossDethTrigger>("bossDeth", 2, 0);
		start.startButtonEvent();
		frames(40);
		Assert.Equal("Run", guardAnim.state);
		Assert.True(arreAnim.enabled);
		Assert.True(arreAnim.transform.position.x > 0.3f);
		Assert.False(spikes.GetComponent<BoxCollider>().enabled);
		Assert.Equal("normal", spikes.GetComponent<Animator>().state);
		frames(15);
		Assert.Equal("killer", boshkeh.tag);
		Assert.True(get<AudioSource>("boshkeSFX1").isPlaying);
		control.attackButtonEvent();
		frames(30);
		Assert.True(act.killerObject.activeSelf);
		Assert.Equal("Untagged", boshkeh.tag);
		Assert.False(boshkeh.GetComponent<Animator>());
		Assert.InRange(barrel.transform.position.y, 1.9f, 2);
		frames(30);
		Assert.True(get<AudioSource>("breakDownSFX1").isPlaying && !broken.doorCollider.enabled);
		Assert.Equal("enter", broken.doorEnter.state);
		frames(30);
		Assert.Equal(0, broken.layerUp.color.a, 1);
		Assert.Equal(1, broken.layerBlack.color.a, 1);
		Assert.True(outside[0].color.a < 0.5f);
		frames(70);
		Assert.Equal(1, outside[3].color.a, 1);
		Assert.Equal(1, far[3].color.a, 1);
	}

	[Fact]
	public void L11_keys_doors_and_fails () {
		load();
		score counters = add<score>("score");
		// The key at x 3 hides its sprite and sets bigKey. The door at x 7 then uses up the key:
		// it plays its sound, swaps dar for darL, and later shows dar and the key sprite again.
		bigKey key = prop<bigKey>("bigKey", 3, 0);
		key.gameObject.AddComponent<SpriteRenderer>();
		key.keyLight = add<SpriteRenderer>("keyLight").gameObject;
		key.keyAudio1 = key.keyAudio2 = key.keyAudio3 = add<AudioSource>("keyAudio");
		key.score = counters;
		key.sideScroll = control;
		door gate = prop<door>("door", 7, 0);
		gate.score = counters;
		gate.doorAudio = gate.doorAudio1 = gate.doorAudio2 = gate.doorAudio3 = add<AudioSource>("doorAudio");
		gate.dar = add<Transform>("dar").gameObject;
		gate.darL = add<Transform>("darL").gameObject;
		gate.darR = add<Transform>("darR").gameObject;
		gate.flowers = add<Transform>("flowers").gameObject;
		// The locked door at x 26 stops the player, plays door1, then respawns it between x 16 and
		// 16.5. Once counters.key is 1 it opens and lets the player past x 25.
		door1 locked = prop<door1>("door1", 26, 0);
		locked.score = counters;
		locked.animator = add<Animator>("door1Anim");
		locked.familAnimator = control.crashAnimator;
		locked.sideScroll = control;
		locked.player = find("Player");
		locked.respawn = add<Transform>("respawn");
		locked.respawn.position = new Vector3(16, 0, 0);
		start.startButtonEvent();
		frames(30);
		Assert.False(key.GetComponent<SpriteRenderer>().enabled);
		frames(30);
		Assert.Equal(1, counters.bigKey);
		Assert.True(get<AudioSource>("doorAudio").isPlaying && find("darL") && !find("dar"));
		frames(130);
		Assert.True(key.GetComponent<SpriteRenderer>().enabled && find("dar"));
		Assert.Equal(0, counters.bigKey);
		Assert.Equal(1, counters.door);
		frames(60);
		Assert.Equal("door1", locked.animator.state);
		Assert.False(control.enabled);
		frames(30);
		Assert.True(control.enabled);
		Assert.InRange(x, 16, 16.5f);
		counters.key = 1;
		frames(100);
		Assert.Equal("doorOpen", locked.animator.state);
		Assert.True(x > 25);
	}

	[Fact]
	public void a_door_without_the_big_key_stays_shut () {
		play();
		// With no big key, the player runs through the door at x 3: dar stays, no sound plays and
		// the door count stays 0.
		door gate = prop<door>("door", 3, 0);
		gate.score = add<score>("score");
		gate.doorAudio = add<AudioSource>("doorAudio");
		gate.dar = add<Transform>("dar").gameObject;
		frames(60);
		Assert.True(x > 3 && find("dar") && !gate.doorAudio.isPlaying);
		Assert.Equal(0, gate.score.door);
	}

	[Fact]
	public void fails_stop_the_player_and_a_tap_stops_babei () {
		load();
		GameObject ui = add<RectTransform>("ui").gameObject;
		GameObject retry = add<RectTransform>("retryMenu").gameObject;
		retry.SetActive(false);
		// babei sits in a 1-unit-high box at (4, 1.5). A tap at the screen centre before the start
		// sets sir and disables both its collider and its walker.
		babei walker = prop<babei>("babei", 4, 1.5f, 1);
		walker.gameObject.AddComponent<babaeiWalk>();
		walker.animator = add<Animator>("babeiAnim");
		walker.sirdaghAudio = add<AudioSource>("sirdagh");
		// The fail box at x 9 plays its sound, removes the UI and the shadow, sets slide and
		// disables control. The camera aim is left one unit behind the player.
		boxD box = prop<boxD>("boxD", 9, 0);
		box.failAudio1 = box.failAudio2 = box.failAudio3 = box.failAudio4 = box.failAudio5 = add<AudioSource>("fail");
		box.familAnimator = control.crashAnimator;
		box.sideScroll = control;
		box.shaddow = add<Transform>("shadow").gameObject;
		box.camTarget = find("camSmoothAim");
		box.ui = ui;
		box.retryMenu = retry;
		frames(30);
		Host.MouseDown(640, 360);
		Host.MouseUp(640, 360);
		frames(1);
		Assert.Equal("sir", walker.animator.state);
		Assert.False(walker.GetComponent<Collider>().enabled || walker.GetComponent<babaeiWalk>().enabled);
		start.startButtonEvent();
		frames(90);
		Assert.True(get<AudioSource>("fail").isPlaying && !find("ui") && !find("shadow"));
		Assert.Equal("slide", control.crashAnimator.state);
		Assert.False(control.enabled);
		float stopped = x;
		Assert.Equal(stopped - 1, find("camSmoothAim").transform.position.x, 3);
		// Even after 150 more frames the retry menu is shown and the player has not moved.
		frames(150);
		Assert.True(retry.activeSelf);
		Assert.Equal(stopped, x);
	}

	/// <summary>
	/// Builds a disabled boss at (-8, 0) tagged boss. Its controller is sized 0.6 by 2.42, the same
	/// height as the running player, and its BoxCollider becomes the death trigger.
	/// </summary>
	static bossController boss () {
		GameObject o = make("BOSS", null, typeof(bossController), typeof(BoxCollider));
		o.tag = "boss";
		o.transform.position = new Vector3(-8, 0, 0);
		CharacterController character = o.GetComponent<CharacterController>();
		character.radius = 0.6f;
		character.height = 2.42f;
		character.center = new Vector3(0, 1.43f, 0);
		bossController control = o.GetComponent<bossController>();
		control.enabled = false;
		control.animator = add<Animator>("bossChar", o.transform);
		control.charTransform = control.animator.transform;
		control.deathTriggerCollider = o.GetComponent<BoxCollider>();
		control.deathTriggerCollider.isTrigger = true;
		return control;
	}

	[Fact]
	public void B1_the_boss_runs_the_level () {
		// Adding the boss inside the loader means every build, including the later reload, gets a
		// fresh BOSS at x -8.
		Host.levelLoader = n => { Program.level(n); StoryTests.boss(); };
		Host.Load("se5_boss");
		frames(1);
		bossController boss = get<bossController>("BOSS");
		// The events at x -4, 9 and 17 make the boss jump, slide and attack in turn as it runs
		// past them.
		prop<bossEvent>("jump", -4, 0).button = @event.jump;
		prop<bossEvent>("slide", 9, 0).button = @event.slide;
		prop<bossEvent>("attack", 17, 0).button = @event.attack;
		bossHoldTimer hold = prop<bossHoldTimer>("hold", 40, 0);
		hold.escapeLoading = add<RectTransform>("escapeLoading").gameObject;
		hold.escapeLoading.SetActive(false);
		frames(30);
		Assert.Equal(-8, boss.transform.position.x);
		start.startButtonEvent();
		Assert.True(boss.enabled);
		frames(20);
		Assert.Equal("Run", boss.animator.state);
		frames(15);
		Assert.Equal("Jump", boss.animator.state);
		Assert.True(boss.velocity.y > 0);
		frames(110);
		Assert.Equal("slide2", boss.animator.state);
		Assert.Equal(0.5f, boss.GetComponent<CharacterController>().height);
		frames(80);
		Assert.Equal("Attack1", boss.animator.state);
		// Turning backward makes speed negative and mirrors the sprite to -0.0022; turning forward
		// then resumes the run.
		boss.changeDirToBackward();
		frames(2);
		Assert.True(boss.speed < 0);
		Assert.Equal(-0.0022f, boss.charTransform.localScale.x);
		boss.changeDirToForward();
		// Reaching the hold timer at x 40 removes Canvas and shows escapeLoading. After 120 more
		// frames a rebuilt boss is back at x -8, so it is looked up again by name.
		frames(250);
		Assert.False(find("Canvas"));
		Assert.True(hold.escapeLoading.activeSelf);
		frames(120);
		Assert.Equal(-8, get<bossController>("BOSS").transform.position.x);
		get<bossController>("BOSS").hold();
		Assert.Equal("Idel", get<bossController>("BOSS").animator.state);
		Assert.False(get<bossController>("BOSS").enabled);
	}

	[Fact]
	public void a_boss_event_acts_once () {
		load();
		bossController control = boss();
		// The boss runs past the jump event once. It is then put back at x -8 on the floor at y
		// -0.22, so passing the event again must leave it in Run at the same height.
		prop<bossEvent>("jump", -4, 0).button = @event.jump;
		control.enabled = true;
		frames(160);
		Assert.True(control.GetComponent<CharacterController>().isGrounded);
		control.transform.position = new Vector3(-8, -0.22f, 0);
		frames(40);
		Assert.Equal("Run", control.animator.state);
		Assert.Equal(-0.22f, control.transform.position.y, 3);
	}
}
