/*
 * The constructor resets the platform, the MOGA flag and the reported achievements, then builds a
 * fresh world for each test. Run holds the given keys for a number of frames and then releases
 * them. At 60 frames a second a frame count is a time, so 62 frames is just over a second. Tests
 * run one at a time because the game and the engine loop in Host keep their state in statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scene and runs frames through the stand-in engine's loop.
public class GameTests
{
	Player player;
	PowerUp pup;

	public GameTests()
	{
		Application.platform = RuntimePlatform.OSXPlayer;
		Moga.hasMoga = false;
		// The instance is static and shared, so it is emptied so that Contains checks see only
		// this test's reports.
		Singletone<GooglePlayManager>.instance.reported.Clear();
		Start();
	}

	/// <summary>
	/// The one frame runs Awake, which copies waypoints and menus into statics before any assert.
	/// </summary>
	void Start(int road = 60)
	{
		player = Scene.Build(road);
		pup = player.map.pup;
		Run(1);
	}

	static void Run(int frames, params KeyCode[] keys)
	{
		Moga_Input.keys = keys.ToHashSet();
		for(; frames > 0; frames--)
			Host.Frame();
		Moga_Input.keys.Clear();
	}

	/// <summary>
	/// Finds only active objects, and the first one created when names repeat.
	/// </summary>
	static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	void SetBar(float y)
	{
		// This transform is also the vehicle's health bar, so the y set here counts as damage
		// already taken.
		pup.healthBar.localScale = new Vector3(1, y, 1);
	}

	[Fact]
	public void AccelerateStartsARunAndTheCarDrives()
	{
		Run(30);
		Assert.False(Director.inGame);
		Assert.Equal(500, Player.tf.position.z);
		// 62 frames is just over a second, so TickTimer, first called one second after StartTimer,
		// runs once.
		Run(62, KeyCode.UpArrow);
		Assert.True(Director.inGame);
		Assert.Equal(RigidbodyConstraints.None, Player.rb.constraints);
		Assert.Contains("letsdrive", Singletone<GooglePlayManager>.instance.reported);
		Assert.Equal(Map.wayPoints[2].position, player.map.car1.transform.position);
		Assert.Equal(1, Score.timer);
		Assert.True(Player.tf.position.z > 505);
		Assert.NotEqual(359, player.needle.localEulerAngles.z);
		Run(2, KeyCode.DownArrow);
		Assert.True(player.lightsRear.activeSelf);
	}

	[Fact]
	public void WaypointsCountDistanceAndCoinsAreCollected()
	{
		Run(240, KeyCode.UpArrow);
		Assert.True(Score.dist > -9);
		Assert.Equal(Score.dist.ToString(), Menus.hud.distLabel.text);
		Assert.True(Score.coins > 0);
		// Return leaves collected set, since only Get clears it, so a collected coin is free,
		// hidden and still marked.
		Assert.Contains(player.map.coins.objects, coin => coin.collected && !coin.inUse && !coin.go.activeSelf);
	}

	[Fact]
	public void WaterEndsTheRunAndSavesTheCoins()
	{
		Run(120, KeyCode.UpArrow);
		// Read before the water, so the expected total is the saved total plus this run's coins.
		int total = PlayerData.coinTotal + Score.coins;
		player.gameObject.SendMessage("OnTriggerEnter", Scene.water);
		Assert.Contains("inthedrink", Singletone<GooglePlayManager>.instance.reported);
		Assert.Equal(Player.tf.position.y + 30, player.camSplash.transform.position.y);
		Assert.True(player.splash.isPlaying && player.foam.emit);
		Assert.Equal(Player.tf.position, player.splash.transform.position);
		// The menu is expected between 95 and 97 frames after the water, about 1.6 seconds.
		Run(95);
		Assert.False(Menus.gameOver.gameObject.activeSelf);
		Run(2);
		Assert.True(Menus.gameOver.gameObject.activeSelf);
		Assert.Equal(total, PlayerData.coinTotal);
		Assert.Equal(total.ToString(), Menus.gameOver.totalLabel.text);
		player.TimeDie();
		Run(130);
		Assert.Equal(total, PlayerData.coinTotal);
	}

	[Fact]
	public void SirenButtonTogglesTheSiren()
	{
		// The button's OnClick sends SirenToggle to the car; the siren starts inactive.
		player.butSiren.gameObject.SendMessage("OnClick");
		Assert.True(player.siren.activeSelf);
		player.butSiren.gameObject.SendMessage("OnClick");
		Assert.False(player.siren.activeSelf);
	}

	[Fact]
	public void APickupMetOnTheRoadIsCollected()
	{
		// 0.75 is above 0.5, the level at which Map.UpdateCoins sets showHealth.
		SetBar(0.75f);
		Run(600, KeyCode.UpArrow);
		Assert.True(Map.showHealth);
		Assert.Equal(new Vector2(0, 0.25f), pup.pupMat.GetTextureOffset("_MainTex"));
		Assert.True(pup.overlayRepair.activeSelf);
		Assert.Equal(0.25f, pup.healthBar.localScale.y, 3);
		Assert.False(pup.inUse);
	}

	[Fact]
	public void SpinTurnsAndTheSpriteSheetSteps()
	{
		Run(1);
		Assert.Equal(new Vector4(0, 6, 0, 0), Find<Renderer>("echo").material.GetVector("_echoUV"));
		Run(58);
		Assert.Equal(250, Find<Spin>("spin").transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void TouchSchemesSteerAndStart()
	{
		Application.platform = RuntimePlatform.Android;
		Assert.True(player.controlTypes[0].gameObject.activeSelf);
		Assert.False(player.controlTypes[1].gameObject.activeSelf);
		player.controls.up.OnPress(true);
		Moga_Input.acceleration = new Vector3(3, 0, 0);
		Run(2);
		Moga_Input.acceleration = Vector3.zero;
		Assert.True(Director.inGame);
		Assert.Equal(2.65f, player.carControl.steerInput, 3);

		player.SetControlType(1);
		player.wheel.OnPress(true);
		// With dragScale 0.01 this sets the wheel to 0.8.
		player.wheel.OnDrag(new Vector2(80, 0));
		Run(1);
		Assert.Equal(1, player.carControl.steerInput);

		player.SetControlType(2);
		player.controls.left.OnPress(true);
		Run(1);
		Assert.Equal(1 - 2 * 8 / 60f, player.carControl.steerInput, 3);
		player.controls.left.OnPress(false);
		Run(1);
		// After release the expected value is the previous one times 1 - 16/60, about 0.733 times,
		// as one Lerp toward 0 with t of 16/60 would give.
		Assert.Equal((1 - 2 * 8 / 60f) * (1 - 16 / 60f), player.carControl.steerInput, 3);

		Moga.hasMoga = true;
		player.SetControlType(2);
		Assert.DoesNotContain(player.controlTypes, controls => controls.gameObject.activeSelf);
	}

	[Fact]
	public void MogaButtonsStartAndBrake()
	{
		Moga.hasMoga = true;
		Run(1, KeyCode.UpArrow);
		Assert.False(Director.inGame);
		// Moga's button fields hold joystick key codes, so Run presses them like any other key.
		Run(1, Moga.xButtonKeyCode);
		Assert.True(Director.inGame);
		Run(2, Moga.aButtonKeyCode);
		Assert.True(player.lightsRear.activeSelf);
	}

	[Fact]
	public void WithNoControlSchemeAccelerateDoesNotStart()
	{
		PlayerData.controlType = -1;
		Start();
		// Restored right after the rebuild, so only the build and its first frame see -1.
		PlayerData.controlType = 0;
		Run(10, KeyCode.UpArrow);
		Assert.False(Director.inGame);
	}

	[Fact]
	public void AFullDamageBarEndsTheRun()
	{
		// The run must have started, since OnCollisionEnter adds damage only while
		// Director.inGame.
		Run(2, KeyCode.UpArrow);
		// Three hits of 0.25 take the bar to 0.75, short of the 1 that ends the run.
		for(int i = 0; i < 3; i++)
			player.gameObject.SendMessage("OnCollisionEnter");
		Assert.False(Player.dead);
		player.gameObject.SendMessage("OnCollisionEnter");
		Assert.True(Player.dead && player.glass.activeSelf);
		Assert.Contains(player.crash, crash => crash.isPlaying);
		Run(97);
		Assert.True(Menus.gameOver.gameObject.activeSelf);
	}

	[Fact]
	public void TimesUpPlaysItsTweenThenOpensTheMenu()
	{
		// A two-second limit, so the second TickTimer calls TimeDie within the 125 frames.
		Menus.hud.timeLimit = 2;
		Run(125, KeyCode.UpArrow);
		Assert.True(Player.dead && Menus.hud.timesup && player.timesup.gameObject.activeSelf);
		Run(110);
		Assert.True(player.timesup.tweenFactor > 0);
		Assert.False(Menus.gameOver.gameObject.activeSelf);
		Run(10);
		Assert.True(Menus.gameOver.gameObject.activeSelf);
		Assert.False(player.timesup.gameObject.activeSelf);
	}

	[Fact]
	public void AShortLoopWrapsAndTopsUpTheCoinsAgain()
	{
		// Five waypoints make the road short enough to wrap; the loop below gives up after 900
		// frames.
		Start(5);
		Run(2, KeyCode.UpArrow);
		for(int frames = 0; Player.curWP > 0 && frames < 900; frames++)
			Run(1, KeyCode.UpArrow);
		Assert.Equal(0, Player.curWP);
		Assert.Equal(15, player.map.lastWP);
		Assert.All(Map.wayPoints, wp => Assert.Contains(player.map.coins.objects, coin => coin.inUse && coin.tf.position == wp.position));
	}

	[Fact]
	public void PickupEffectsAndTheirTimers()
	{
		SetBar(0.3f);
		pup.GotHealth();
		Assert.Equal(0, pup.healthBar.localScale.y);
		pup.GotCoin();
		Assert.Equal(25, Score.coins);

		pup.GotMult();
		Assert.True(PowerUp.multOn && pup.overlayMult.activeSelf);
		// After fifteen seconds plus two frames the multiplier is expected off, and its overlay
		// hidden only about a second later.
		Run(15 * 60 + 2);
		Assert.False(PowerUp.multOn);
		Run(61);
		Assert.False(pup.overlayMult.activeSelf);

		pup.GotMagnet();
		Run(15 * 60 + 2);
		Assert.False(PowerUp.magOn);
		pup.GotMagnet();
		Run(61);
		Assert.True(pup.overlayMag.activeSelf);

		pup.ResetPUP();
		Assert.Equal(-600, pup.tf.position.y);
		Assert.False(PowerUp.magOn || pup.overlayMag.activeSelf);
	}

	[Fact]
	public void EffectRules()
	{
		SpriteSheetEcho echo = Find<SpriteSheetEcho>("echo");
		echo.StopAni();
		Assert.False(echo.enabled || echo.IsInvoking("NextFrame"));
		for(int i = 0; i < 57; i++)
			echo.NextFrame();
		Assert.Equal(new Vector4(0, 7, 0, 0), echo.renderer.material.GetVector("_echoUV"));
		// 3100 is the queue Scene gave SetRenderQueue; sharedMaterial returns the same material
		// here.
		Assert.Equal(3100, Find<Renderer>("glow").sharedMaterial.renderQueue);

		Spin spin = Find<Spin>("spin");
		spin.Y = false;
		spin.Z = true;
		Run(60);
		Assert.Equal(250, spin.transform.rotation.eulerAngles.z, 1);
		spin.SetOrigState();
		Assert.Equal(0, spin.transform.rotation.eulerAngles.z);

		player.SirenToggle();
		Run(2);
		SpinSiren siren = player.siren.GetComponent<SpinSiren>();
		Assert.False(siren.enabled);
		// 32 frames in all pass the 0.5 second delayTime that Scene gave the SpinSiren.
		Run(30);
		Assert.True(siren.enabled);
	}
}
