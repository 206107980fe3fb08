/*
 * Builds the main menu in code and drives it with taps, key presses and direct calls. The tests
 * check fades, navigation between title, chapters and levels, level loading, locks and stars,
 * credits, quitting and presentation scripts. menu keeps the chapters root and the level rows in
 * static fields, which each rebuild replaces. tap converts a world point to screen pixels around
 * the centre (640, 360), pressing and releasing in separate frames.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {
	static spriteFades fader (string name, Transform parent = null) {
		return make(name, parent, typeof(SpriteRenderer), typeof(spriteFades)).GetComponent<spriteFades>();
	}
	/// <summary>
	/// Fades are checked against thresholds on this alpha rather than exact values.
	/// </summary>
	static float alpha (string name) { return get<SpriteRenderer>(name).color.a; }
	// a tap at a world point, for a camera at (0, 0) with 72 pixels a unit
	static void tap (float wx, float wy) {
		// For example, world (-3, -1) becomes screen (640 - 216, 360 - 72) = (424, 288).
		Host.MouseDown(640 + wx * 72, 360 + wy * 72);
		frames(1);
		Host.MouseUp(640 + wx * 72, 360 + wy * 72);
		frames(1);
	}

	static GameObject chapters;
	/// <summary>
	/// Only indexes 1 to 3 are filled, so levels[l] matches season l and levels[0] stays null.
	/// </summary>
	static GameObject[] levels = new GameObject[4];

	// the main menu as Unity would load it
	static void menu () {
		Camera cam = add<Camera>("Main Camera");
		cam.tag = "MainCamera";
		// M7 reads this camera Animator's state for the credits animations.
		cam.gameObject.AddComponent<Animator>();
		cam.transform.position = new Vector3(0, 0, -10);
		// M5 expects this source, named 2, to play when a level button is pressed.
		add<AudioSource>("2");
		fader("logo");
		chapters = add<Transform>("Chapters").gameObject;
		// Each chapter gets a glow child, whose visibility M1 and M2 check.
		for (int i = 0; i < 3; i++) add<Transform>("glow", fader("chapter" + i, chapters.transform).transform);
		GameObject loading = add<RectTransform>("loading").gameObject;
		// M5 expects a level tap to show this panel.
		loading.SetActive(false);
		for (int l = 1; l <= 3; l++) {
			levels[l] = add<Transform>("Levels" + l).gameObject;
			for (int i = 1; i <= 3; i++) {
				levelButton level = make("level" + l + i, levels[l].transform, typeof(SpriteRenderer), typeof(BoxCollider), typeof(spriteFades), typeof(levelButton)).GetComponent<levelButton>();
				// Button li sits at x = 3i - 6, y = l - 3: level22 is at (0, -1), screen (640,
				// 288), which is the point M5 presses, and it loads se2_l02.
				level.transform.position = new Vector3(i * 3 - 6, l - 3, 0);
				level.levelName = "se" + l + "_l0" + i;
				level.loading = loading;
			}
		}
		StartButton start = make("startButton", null, typeof(SpriteRenderer), typeof(spriteFades), typeof(StartButton)).GetComponent<StartButton>();
		start.chaptersButtons = chapters;
		back1Button back = add<back1Button>("back1");
		back.chaptersButtons = chapters;
		back.startButton = start.gameObject;
		start.backButton1 = back.gameObject;
		// back1 starts hidden; M1 expects the start button to show it.
		back.gameObject.SetActive(false);
	}
	static void load () {
		// The loader ignores the level name, so every level load rebuilds this menu.
		Host.levelLoader = n => menu();
		Host.Load("MainMenu");
		frames(1);
	}

	/// <summary>
	/// check_x and coin_1, preset to 5, read 0 after the menu loads. With chapter0 made
	/// transparent, the start button within 20 frames fades the logo down and chapter0 up, and
	/// shows back1 and glow.
	/// </summary>
	[Fact]
	public void M1_open_chapters () {
		PlayerPrefs.SetFloat("check_x", 5);
		PlayerPrefs.SetInt("coin_1", 5);
		load();
		Assert.Equal(0, PlayerPrefs.GetFloat("check_x") + PlayerPrefs.GetInt("coin_1"));
		Assert.False(find("Chapters") || find("Levels1") || find("Levels2") || find("Levels3"));
		chapters.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		get<StartButton>("startButton").startButton();
		frames(20);
		Assert.True(find("back1") && find("Chapters") && find("glow") && !find("startButton"));
		Assert.True(alpha("logo") < 0.7f && alpha("chapter0") > 0.3f);
	}

	/// <summary>
	/// After back1 the title returns while the chapters stay for about 10 more frames without glow;
	/// by 20 frames the chapters and back1 are gone and the logo fades back.
	/// </summary>
	[Fact]
	public void M2_back_to_the_title () {
		load();
		get<StartButton>("startButton").startButton();
		frames(60);
		get<back1Button>("back1").back1();
		frames(10);
		Assert.True(find("startButton") && find("Chapters") && !find("glow"));
		frames(10);
		Assert.False(find("Chapters") || find("back1"));
		Assert.True(alpha("logo") > 0.3f && chapters.transform.GetChild(0).GetComponent<SpriteRenderer>().color.a < 1);
	}

	/// <summary>
	/// tap(0, 0) hits the chapter collider at the origin, which plays sfx1, hides three buttons,
	/// moves the stars UI to y -100, plays open and stops the scroller before the seasons fade. The
	/// season button then fades in level11.
	/// </summary>
	[Fact]
	public void M3_open_a_season () {
		load();
		back1Action chapter = make("chapterTap", null, typeof(BoxCollider), typeof(back1Action)).GetComponent<back1Action>();
		back1ActionCh chapterCh = make("chapterChTap", null, typeof(back1ActionCh)).GetComponent<back1ActionCh>();
		seasonButton season = make("seasonTap", null, typeof(seasonButton)).GetComponent<seasonButton>();
		spriteFades[] seasons = new spriteFades[5];
		for (int i = 0; i < 5; i++) seasons[i] = fader("season" + i);
		Animator anim = add<Animator>("seasonAnim");
		seasonsScroller scroller = add<seasonsScroller>("scroller");
		GameObject[] shown = new GameObject[5];
		string[] names = { "back1Button", "scrollButtons", "texts", "creditsButton", "totallStarsUi" };
		for (int i = 0; i < 5; i++) shown[i] = add<RectTransform>(names[i]).gameObject;
		foreach (MonoBehaviour b in new MonoBehaviour[] { chapter, chapterCh }) {
			// GetField gives null for a name the type does not declare, so only the fields present
			// are set; the fields below are set unchecked on both types.
			for (int i = 0; i < 5; i++)
				if (b.GetType().GetField(names[i]) != null) b.GetType().GetField(names[i]).SetValue(b, shown[i]);
			for (int i = 0; i < 5; i++) b.GetType().GetField("seasonButt" + (i + 1)).SetValue(b, seasons[i].gameObject);
			b.GetType().GetField("anims").SetValue(b, new Animator[] { anim });
			b.GetType().GetField("animNames").SetValue(b, new string[] { "open" });
			b.GetType().GetField("seasonsScroller").SetValue(b, scroller);
		}
		chapter.sfx1 = chapter.sfx2 = add<AudioSource>("chapterSfx");
		frames(1);
		tap(0, 0);
		Assert.True(chapter.sfx1.isPlaying && !find("scrollButtons") && !find("creditsButton") && !find("back1Button"));
		Assert.Equal(-100, find("totallStarsUi").transform.position.y);
		Assert.Equal("open", anim.state);
		Assert.False(scroller.enabled);
		frames(10);
		Assert.True(alpha("season4") < 1);
		chapterCh.OnMouseUp();
		season.seasonButt1 = season.seasonButt2 = season.seasonButt3 = seasons[0].gameObject;
		levels[1].SetActive(true);
		season.levelButtons = new GameObject[] { find("level11") };
		find("level11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		season.SendMessage("OnMouseUp");
		frames(10);
		Assert.True(alpha("level11") > 0);
	}

	/// <summary>
	/// back2Press plays its sound, swaps the two back buttons, re-enables the scroller and disables
	/// the colliders of both level rows. back2 clears level21's active flag within 5 frames, and by
	/// 25 frames it shows back1 and the chapters and hides itself.
	/// </summary>
	[Fact]
	public void M4_back_from_the_levels () {
		load();
		back2Action back = add<back2Action>("back2");
		back.backButt1 = add<Transform>("backButt1").gameObject;
		back.backButt2 = add<Transform>("backButt2").gameObject;
		back.scrollButtons = back.texts = add<Transform>("scrollButtons").gameObject;
		back.allLevelButtons = back.allLevelButtons1 = back.allLevelButtons2 = back.allLevelButtons3 = levels[1];
		back.allLevelButtons4 = levels[2];
		back.allSeasonsButtons = chapters;
		back.seasonsScroller = add<seasonsScroller>("scroller");
		back.seasonsScroller.enabled = false;
		back.sfx1 = add<AudioSource>("backSfx");
		back.allLevelButtons.SetActive(true);
		back.allLevelButtons4.SetActive(true);
		back.allSeasonsButtons.SetActive(true);
		back.backButt1.SetActive(false);
		back.back2Press();
		Assert.True(back.sfx1.isPlaying && back.backButt1.activeSelf && !back.backButt2.activeSelf && back.seasonsScroller.enabled);
		Assert.False(get<BoxCollider>("level12").enabled || get<BoxCollider>("level21").enabled);
		back2Button back2 = add<back2Button>("back2Button");
		back2.back1button = get<StartButton>("startButton").backButton1;
		back2.chaptersGameobject = chapters;
		back2.chaptersGameobject.SetActive(false);
		back2.levelButtons = back2.levelButtons2 = back2.levelButtons3 = levels[2];
		get<levelButton>("level21").active = true;
		back2.back2();
		frames(5);
		Assert.False(get<levelButton>("level21").active);
		frames(20);
		Assert.True(back2.back1button.activeSelf && back2.chaptersGameobject.activeSelf && !back2.gameObject.activeSelf);
	}

	/// <summary>
	/// Pressing level22 plays source 2 and hides the button, and the release loads se2_l02, which
	/// rebuilds the menu. After a tap on level21 the loaded name is still se2_l02, but loading
	/// shows. uiLevelLoader loads after one frame; animEventLoader shows loading at once and loads
	/// a frame later.
	/// </summary>
	[Fact]
	public void M5_pick_a_level () {
		load();
		levels[2].SetActive(true);
		find("level22").SendMessage("activate");
		Host.MouseDown(640, 360 - 72);
		frames(1);
		Assert.True(get<AudioSource>("2").isPlaying);
		Assert.Equal(0, alpha("level22"));
		Host.MouseUp(640, 360 - 72);
		frames(1);
		Assert.Equal("se2_l02", Application.loadedLevelName);
		frames(1);
		levels[2].SetActive(true);
		tap(-3, -1);
		Assert.Equal("se2_l02", Application.loadedLevelName);
		Assert.True(find("loading"));
		find("level21").SendMessage("deactivate");
		Assert.False(get<BoxCollider>("level21").enabled);
		add<uiLevelLoader>("ui").loadLevel("endless");
		frames(1);
		Assert.Equal("endless", Application.loadedLevelName);
		frames(1);
		animEventLoader loader = add<animEventLoader>("animLoader");
		loader.levelName = "se3_l01";
		loader.loading = levels[1].transform.GetChild(0).GetComponent<levelButton>().loading;
		loader.load();
		Assert.True(find("loading"));
		frames(1);
		Assert.Equal("se3_l01", Application.loadedLevelName);
	}

	/// <summary>
	/// locks[0] guards level11 with id se1_l02, which is set, so its open child shows, the collider
	/// returns and the unlock sprite is used; locks[1] guards level12 with se1_l03 and stays shut.
	/// The concatenation makes the keys star123, star358 and star12. With the text at "* 2", the
	/// season lock needing 2 hides and the one needing 3 stays.
	/// </summary>
	[Fact]
	public void M6_locks_and_stars () {
		PlayerPrefs.SetInt("se1_l02", 1);
		PlayerPrefs.SetInt("star" + 1 + 2 + 3, 1);
		PlayerPrefs.SetInt("star" + 3 + 5 + 8, 1);
		PlayerPrefs.SetInt("star12", 1);
		load();
		Sprite unlocked = new Sprite();
		GameObject[] locks = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			locks[i] = add<Transform>("lock" + i, levels[1].transform.GetChild(i)).gameObject;
			locks[i].SetActive(false);
			add<Transform>("lockIcon", locks[i].transform);
			add<Transform>("open", locks[i].transform).gameObject.SetActive(false);
			levelLock levelLock = locks[i].AddComponent<levelLock>();
			levelLock.id = "se1_l0" + (i + 2);
			levelLock.unlockSprite = unlocked;
			locks[i].transform.parent.GetComponent<Collider>().enabled = false;
		}
		allStars stars = add<allStars>("allStars");
		stars.text = add<Text>("starsText");
		seasonLock[] seasons = { add<seasonLock>("season2Lock"), add<seasonLock>("season3Lock") };
		seasons[0].req = 2;
		seasons[1].req = 3;
		menuStar[] menuStars = { add<menuStar>("menuStar1"), add<menuStar>("menuStar2") };
		menuStars[0].starNum = 1;
		menuStars[0].levelId = 2;
		menuStars[1].starNum = 2;
		menuStars[1].levelId = 2;
		levels[1].SetActive(true);
		foreach (GameObject l in locks) l.SetActive(true);
		frames(1);
		Assert.True(locks[0].transform.GetChild(1).gameObject.activeSelf && get<Collider>("level11").enabled);
		Assert.Equal(unlocked, get<SpriteRenderer>("level11").sprite);
		Assert.False(locks[1].transform.GetChild(1).gameObject.activeSelf);
		Assert.False(get<Collider>("level12").enabled);
		Assert.Equal("* 2", stars.text.text);
		Assert.False(seasons[0].gameObject.activeSelf);
		Assert.True(seasons[1].gameObject.activeSelf);
		Assert.True(menuStars[0].gameObject.activeSelf && !menuStars[1].gameObject.activeSelf);
		// After unlock_s is set, each script is switched off and on so it checks again; level12
		// opens and the season-3 lock hides.
		PlayerPrefs.SetInt("unlock_s", 1);
		locks[1].SetActive(false);
		locks[1].SetActive(true);
		seasons[1].gameObject.SetActive(false);
		seasons[1].gameObject.SetActive(true);
		Assert.True(get<Collider>("level12").enabled);
		Assert.False(seasons[1].gameObject.activeSelf);
		stars.gameObject.SetActive(false);
		stars.gameObject.SetActive(true);
		Assert.Equal("* 2", stars.text.text);
		Assert.Equal(102, stars.totallStars);
	}

	/// <summary>
	/// openCredits toggles the credits panel and closeCredits hides it. A tap at the origin misses
	/// creditBut at (-4, 3) and leaves no camera state. A tap on creditBut plays camCredit, then
	/// familCredit, and shows the return button; a tap on that button at the origin plays camReturn
	/// and hides both.
	/// </summary>
	[Fact]
	public void M7_credits () {
		load();
		back1Action chapter = add<back1Action>("chapters");
		chapter.credits = add<RectTransform>("credits").gameObject;
		chapter.credits.SetActive(false);
		chapter.openCredits();
		Assert.True(chapter.credits.activeSelf);
		chapter.openCredits();
		Assert.False(chapter.credits.activeSelf);
		chapter.openCredits();
		chapter.closeCredits();
		Assert.False(chapter.credits.activeSelf);
		creditBut credit = make("creditBut", null, typeof(BoxCollider), typeof(creditBut)).GetComponent<creditBut>();
		creditReturnBut back = make("creditReturn", null, typeof(BoxCollider), typeof(creditReturnBut)).GetComponent<creditReturnBut>();
		credit.transform.position = new Vector3(-4, 3, 0);
		credit.camAnim = back.camAnim = get<Animator>("Main Camera");
		credit.familAnim = back.familAnim = add<Animator>("famil");
		credit.creditTxt = back.creditTxt = chapter.credits;
		credit.returnBut = back.returnBut = back.gameObject;
		back.gameObject.SetActive(false);
		frames(1);
		tap(0, 0);
		Assert.Null(credit.camAnim.state);
		tap(-4, 3);
		Assert.Equal("camCredit", credit.camAnim.state);
		frames(30);
		Assert.Equal("familCredit", credit.familAnim.state);
		Assert.True(back.gameObject.activeSelf && chapter.credits.activeSelf);
		tap(0, 0);
		Assert.Equal("camReturn", credit.camAnim.state);
		frames(6);
		Assert.Equal("start", credit.familAnim.state);
		Assert.False(back.gameObject.activeSelf || chapter.credits.activeSelf);
	}

	/// <summary>
	/// Escape stops the famil animation and audio and plays exactly one of the three exit clips;
	/// quitting is asked between 171 and 191 frames later.
	/// </summary>
	[Fact]
	public void M8_quit () {
		load();
		exit quit = add<exit>("exit");
		quit.familAnimator = add<Animator>("famil");
		quit.exitAudio1 = add<AudioSource>("exit1");
		quit.exitAudio2 = add<AudioSource>("exit2");
		quit.exitAudio3 = add<AudioSource>("exit3");
		quit.familAudio1 = quit.familAudio2 = quit.familAudio3 = add<AudioSource>("famil1");
		quit.familAudio1.Play();
		Host.KeyDown(KeyCode.Escape);
		frames(1);
		Assert.Equal("stop", quit.familAnimator.state);
		Assert.False(quit.familAudio1.isPlaying);
		Assert.Equal(1, (quit.exitAudio1.isPlaying ? 1 : 0) + (quit.exitAudio2.isPlaying ? 1 : 0) + (quit.exitAudio3.isPlaying ? 1 : 0));
		frames(170);
		Assert.False(Host.quitAsked);
		frames(20);
		Assert.True(Host.quitAsked);
	}

	/// <summary>
	/// Exactly one of the six songs starts, and the menu panel grows from scale 0.1 to at least 1
	/// within 10 frames. animPlayer plays idle, and a tap on animsPlayer puts jump on its second
	/// animator.
	/// </summary>
	[Fact]
	public void M9_presentation () {
		load();
		audioRandom music = add<audioRandom>("music");
		AudioSource[] songs = new AudioSource[6];
		for (int i = 0; i < 6; i++) {
			songs[i] = add<AudioSource>("song" + i);
			music.GetType().GetField("music" + (i + 1)).SetValue(music, songs[i]);
		}
		menuOpen open = add<menuOpen>("menuOpen");
		open.rect = open.gameObject.AddComponent<RectTransform>();
		animPlayer player = make("animPlayer", null, typeof(Animator), typeof(animPlayer)).GetComponent<animPlayer>();
		player.animName = "idle";
		animsPlayer players = add<animsPlayer>("animsPlayer");
		players.anims = new Animator[] { add<Animator>("a"), add<Animator>("b") };
		players.animNames = new string[] { "wave", "jump" };
		animEvent events = add<animEvent>("animEvent");
		events.offIt = add<Transform>("offIt").gameObject;
		events.onIt = add<Transform>("onIt").gameObject;
		events.onIt.SetActive(false);
		aspectPosChanger aspect = add<aspectPosChanger>("aspect");
		add<homeButStarter>("homeButStarter");
		frames(1);
		Assert.Equal(1, System.Array.FindAll(songs, s => s.isPlaying).Length);
		Assert.Equal(0.1f, open.rect.localScale.x, 3);
		frames(10);
		Assert.True(open.rect.localScale.x >= 1);
		Assert.Equal("idle", player.GetComponent<Animator>().state);
		players.OnMouseUp();
		Assert.Equal("jump", players.anims[1].state);
		events.offAndOn();
		Assert.True(events.onIt.activeSelf && !events.offIt.activeSelf);
		events.on();
		events.off();
		// For a 1280 by 720 screen the expected x is (1.777778 - 1.333333) / 0.666667 * 4.3, about
		// 2.867.
		Assert.Equal((1280f / 720 - 1.333333f) / 0.666667f * 4.3f, aspect.transform.position.x, 3);
		get<spriteFades>("logo").fadeOut();
		frames(30);
		Assert.True(alpha("logo") <= 0);
	}
}
