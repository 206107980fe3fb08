using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests : Scene {
	static startButton start { get { return get<startButton>("startButton"); } }
	static SidescrollControl control { get { return get<SidescrollControl>("Player"); } }
	static hudManager hud { get { return get<hudManager>("hudManager"); } }
	static float x { get { return find("Player").transform.position.x; } }

	static void load () {
		Host.levelLoader = Program.level;
		Host.Load("se1_l01");
		frames(1);
	}
	static void play () {
		load();
		start.startButtonEvent();
	}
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
		Assert.True(x > 5);
	}

	[Fact]
	public void L2_pause_and_resume () {
		play();
		frames(30);
		Transform menu = start.pauseMenu.transform;
		menu.Find("starOn1").GetComponent<Image>().color = new Color(1, 1, 1, 0);
		start.pauseButtonEvent();
		Assert.Equal(0, Time.timeScale);
		Assert.False(find("pauseButton"));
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
		GameObject before = find("Player");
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
		start.nextButtonEvent();
		Assert.Equal(1, get<adsStandIn>("unityADs").shown);
		frames(1);
		Assert.Equal("se1_l02", Application.loadedLevelName);
		play();
		start.end();
		Assert.True(find("endMenu") && !find("Player") && !find("jumpButton"));
		load();
		start.StartCoroutine(start.endCity());
		Assert.False(get<SmoothFollow2D>("GameObject 8").enabled);
		frames(30);
		Assert.False(find("endMenu"));
		frames(31);
		Assert.True(find("endMenu"));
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
		for (int i = 0; i < 6; i++) start.homeButtonEvent();
		Assert.Equal(2, unity.shown + colony.shown);
		Assert.Equal(1, unity.shown);
		PlayerPrefs.SetInt("bought", 1);
		for (int i = 0; i < 3; i++) start.retryButtonEvent();
		Assert.Equal(2, unity.shown + colony.shown);
	}

	[Fact]
	public void L4_run_and_jump () {
		SidescrollControl control = Program.player(0, 0);
		frames(30);
		CharacterController character = control.GetComponent<CharacterController>();
		Assert.True(character.isGrounded);
		Assert.True(control.transform.position.x > 2);
		float floorY = control.transform.position.y;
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
		add<BoxCollider>("wall").transform.position = new Vector3(5, 5, 0);
		find("wall").GetComponent<BoxCollider>().size = new Vector3(1, 10, 1);
		frames(30);
		control.button();
		frames(30);
		Assert.Equal(3.9f, control.transform.position.x, 2);
		control.button();
		control.button();
		Assert.Equal("Jump2", control.crashAnimator.state);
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
		Assert.Equal(0.5f, control.GetComponent<CharacterController>().height);
		Assert.True(control.GetComponent<CharacterController>().isGrounded);
		frames(70);
		Assert.Equal("Run", control.crashAnimator.state);
		Assert.Equal(2.42f, control.GetComponent<CharacterController>().height);
		control.attackButtonEvent();
		frames(2);
		Assert.Equal("Attack2", control.crashAnimator.state);
		Assert.True(get<AudioSource>("knifeSFX").isPlaying);
		frames(40);
		control.attackButtonEvent();
		frames(2);
		Assert.Equal("Attack1", control.crashAnimator.state);
		frames(40);
		control.canThrow = true;
		control.throwObject = add<Transform>("knife").gameObject;
		control.throwTrans = control.transform;
		control.attackButtonEvent();
		frames(13);
		Assert.True(find("knife(Clone)"));
		control.button();
		frames(20);
		Host.MouseDown(600, 500);
		frames(1);
		Host.MouseUp(600, 300);
		frames(1);
		Assert.Equal("Break_Down", control.crashAnimator.state);
		Assert.True(control.velocity.y < -5);
	}
}
