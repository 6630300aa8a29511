/*
 * Builds the whole world in code and returns the player, whose fields link it to the map, vehicle,
 * power-up, HUD and camera. Every reference is set before the first Host.Frame, because on that
 * frame Awake copies several of them into statics such as Map.wayPoints, Menus.hud and
 * Director.dir. Objects made inactive, such as the HUD, the game-over menu and the siren, are
 * skipped by Host.Frame until something activates them.
 */
using UnityEngine;

// Builds from code what a scene file would hold: the objects, their components and the fields the inspector sets.
public static class Scene
{
	public static Collider water;

	/// <summary>
	/// Each new object joins GameObject.all, which Host.Frame walks; active false keeps its
	/// behaviours from waking.
	/// </summary>
	static GameObject Obj(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Each component gets its own object, so names repeat (every scheme has an "up"), and
	/// GameObject.Find returns the first active one of that name.
	/// </summary>
	static T Add<T>(string name, bool active = true) where T : Component, new()
	{
		return Obj(name, active).AddComponent<T>();
	}

	/// <summary>
	/// Only scheme 2 gets left and right buttons; the others leave them null, which
	/// ControlType.ResetPress skips.
	/// </summary>
	static ControlType Controls(int num)
	{
		ControlType controls = Add<ControlType>("controls" + num);
		controls.up = Add<Button>("up");
		controls.down = Add<Button>("down");
		controls.action1 = Add<Button>("action1");
		controls.action2 = Add<Button>("action2");
		if(num == 2)
		{
			controls.left = Add<Button>("left");
			controls.right = Add<Button>("right");
		}
		return controls;
	}

	// A straight road along z, away from the origin where idle pickups are parked.
	public static Player Build(int road = 60)
	{
		// Clearing first lets a test build a fresh world, and Time.time restarts at 0 for invokes
		// and coroutines.
		Host.Clear();
		// inGame is static and survives Clear, so each new world starts outside a run.
		Director.inGame = false;

		Map map = Add<Map>("map");
		map._wayPoints = new Transform[road];
		for(int i = 0; i < road; i++)
			(map._wayPoints[i] = Obj("wp" + i).transform).position = new Vector3(500, 0, 500 + 55*i);
		map.car1 = Add<Car>("car1");
		// Car.ResetCar puts this car on waypoint 2, at z 610.
		map.car1.startWP = 2;
		map.coins = Add<ObjectPool>("coins");
		// Forty coins; ObjectPool.Get returns null once all of them are out.
		map.coins.objects = new PoolObject[40];
		for(int i = 0; i < 40; i++)
			map.coins.objects[i] = Add<PoolObject>("coin");

		GameObject car = Obj("car");
		car.AddComponent<Rigidbody>();
		VehicleParent vehicle = car.AddComponent<VehicleParent>();
		Player player = car.AddComponent<Player>();
		vehicle.healthBar = Obj("healthBar").transform;
		player.carControl = vehicle;
		player.map = map;
		player.nitro1 = Obj("nitro1");
		player.nitro2 = Obj("nitro2");
		player.siren = Obj("siren", false);
		SpinSiren spinSiren = player.siren.AddComponent<SpinSiren>();
		spinSiren.startDisabled = true;
		spinSiren.delayTime = 0.5f;
		player.butPause = Add<Button>("butPause");
		player.butSiren = Add<Button>("butSiren");
		player.butSiren.target = car;
		// A click on butSiren sends SirenToggle to every component on the car.
		player.butSiren.message = "SirenToggle";
		player.wheel = Add<SteeringWheel>("wheel");
		player.lightsRear = Obj("lightsRear");
		player.needle = Obj("needle").transform;
		player.silver = Obj("silver").transform;
		player.gold = Obj("gold").transform;
		player.splash = Add<ParticleSystem>("splash");
		player.foam = Add<ParticleEmitter>("foam");
		player.glass = Obj("glass");
		player.crash = new AudioSource[] {Add<AudioSource>("crash0"), Add<AudioSource>("crash1"), Add<AudioSource>("crash2")};
		player.controlTypes = new ControlType[] {Controls(0), Controls(1), Controls(2)};
		player._mag = Obj("mag").transform;
		player.camSplash = Obj("camSplash");
		player.cam = Add<CameraScript>("MainCamera");
		player.cam.gameObject.AddComponent<CameraShake>();
		player.lightDir = Add<Light>("light");
		player.lightDir.enabled = false;
		player.timesup = Add<TweenScale>("timesup");

		PowerUp pup = map.pup = Add<PowerUp>("pup");
		pup.pups = new GameObject[] {Obj("repair"), Obj("magnet"), Obj("mult"), Obj("coin")};
		pup.bubbleMat = new Material();
		pup.pupMat = new Material();
		// One transform serves as both the vehicle's and the power-up's health bar.
		pup.healthBar = vehicle.healthBar;
		pup.vehicle = vehicle;
		pup.magColorTween = (pup.overlayMag = Obj("overlayMag")).AddComponent<TweenColor>();
		pup.multColorTween = (pup.overlayMult = Obj("overlayMult")).AddComponent<TweenAlpha>();
		pup.coinColorTween = (pup.overlayCoin = Obj("overlayCoin")).AddComponent<TweenAlpha>();
		pup.repairColorTween = (pup.overlayRepair = Obj("overlayRepair")).AddComponent<TweenAlpha>();

		HUD hud = player.hud = Add<HUD>("hud", false);
		hud.distLabel = Add<UILabel>("dist");
		hud.coinLabel = Add<UILabel>("coins");
		hud.timeLabel = Add<UILabel>("time");
		GameOver gameOver = Add<GameOver>("gameOver", false);
		gameOver.distLabel = Add<UILabel>("overDist");
		gameOver.coinLabel = Add<UILabel>("overCoins");
		gameOver.totalLabel = Add<UILabel>("overTotal");
		// Menus itself is active, so its Awake publishes the inactive HUD and game-over menu as
		// statics.
		Menus menus = Add<Menus>("menus");
		menus._hud = hud;
		menus._gameOver = gameOver;

		Director director = Add<Director>("director");
		director.pup = pup;
		director.hud = hud;
		director.player = player;

		Audio audio = Add<Audio>("audio");
		audio.gotPup = Add<AudioSource>("gotPup");
		audio.whoosh = Add<AudioSource>("whoosh");
		audio.ching = Add<AudioSource>("ching");

		Add<Spin>("spin");
		// Blank placeholders for the art.
		Renderer echo = Add<Renderer>("echo");
		echo.material.mainTexture = new Texture {width = 512, height = 512};
		echo.gameObject.AddComponent<SpriteSheetEcho>();
		Add<Renderer>("glow").gameObject.AddComponent<SetRenderQueue>().queue = 3100;

		water = Add<Collider>("water");
		water.gameObject.layer = 21;
		return player;
	}
}
