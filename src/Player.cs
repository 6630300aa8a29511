/*
 * Drives the player car. While the car is alive and not in the reset state, Update turns keyboard,
 * tilt, on-screen wheel, on-screen button or Moga pad input into VehicleParent flags and
 * steerInput, advances the waypoint counter, and moves the speed needle and brake lights.
 * ResetPlayer puts the car at the first waypoint in the reset state, where Update calls
 * Director.dir.StartGamePlay on an accelerate input; StartPlayer clears that state and frees the
 * rigidbody. A layer-21 trigger or TimeDie starts the Die coroutine, which banks coins and opens
 * the game-over menu. Static fields expose the car's state to other scripts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : PlayerControls
{
	/// <summary>
	/// These are set in Awake so other scripts can reach the car without a reference;
	/// PowerUp.CheckDist reads tf and dead.
	/// </summary>
	public static Transform tf;
	public static Rigidbody rb;
	/// <summary>
	/// Index into Map.wayPoints of the next waypoint to reach; it wraps to 0 after the last one.
	/// </summary>
	public static int curWP;

	public static float playerGap = 30;

	/// <summary>
	/// Set true in Die and cleared by ResetPlayer and StartPlayer; it stops driving input in Update
	/// and lets the body of Die run only once per life.
	/// </summary>
	public static bool dead;

	public GameObject nitro1;
	public GameObject nitro2;
	public GameObject siren;

	public Button butPause;
	public Button butSiren;
	public HUD hud;
	public Map map;
	public SteeringWheel wheel;
	public VehicleParent carControl;
	
	public GameObject lightsRear;
	
	public Transform needle;
	public Transform silver;
	public Transform gold;
	private float goldSpeed = 47.0f;
	private float silverSpeed;
	public  int multiplier;
	private int lastMult;	
	
	public ParticleSystem splash;
	public ParticleEmitter foam;
	public GameObject glass;
	public AudioSource[] crash;
	
	public int controlType;

	public ControlType[] controlTypes;
	public ControlType controls;
	
	public Transform _mag;

	public static Transform mag;

	/// <summary>
	/// Car velocity in the car's own space, refreshed each frame; vel.z is forward speed and drives
	/// the needle.
	/// </summary>
	public static Vector3 vel;

	Vector3 acceler;
	Vector3 dir;
	Moga_Input Input;
	
	float wantedSteer;
	float curSteer;
	
	float xVelocity;
	
	/// <summary>
	/// Set by ResetPlayer and cleared by StartPlayer; while it is true, Update skips driving and
	/// waits for a start input.
	/// </summary>
	bool isReset;

	/// <summary>
	/// Degrees of needle turn per unit of forward speed: at vel.z 20 the needle's z angle is -100.
	/// </summary>
	float needleSpeed = 5.0f;
	float multSpeed = 30.0f;

	Transform wp;
    Vector3 RelativeWaypointPosition;

	float turnSpeed;

	public TweenScale timesup;

	public Player()
	{
		// Derived from goldSpeed: 47 * 0.75 = 35.25.
		silverSpeed = goldSpeed*0.75f;
	}

    public override void  Awake()
	{
		Input = Moga.Input;
		tf = transform;
		rb = (Rigidbody)GetComponent(typeof(Rigidbody));
		mag = _mag;
		camSplash.SetActive(false);
	}

	public override void  Start () 
	{
		// At -1 the control set is left as it is; any other stored value is used as an index into
		// controlTypes.
		if(PlayerData.controlType != -1)
		SetControlType(PlayerData.controlType);
		
		StartCoroutine(TurnOnLight());
	}
	
	public virtual IEnumerator  TurnOnLight ()
	{		
		yield return new WaitForSeconds (0.2f);
		
		lightDir.enabled = true;
	}
	
	public GameObject camSplash;
	public CameraScript cam;
	
	public Light lightDir;
	
	bool splashing;
	
	public virtual void SplashZone() 
	{
		// The splashing flag makes later trigger hits in the same life do nothing; ResetPlayer
		// clears it.
		if(!splashing) 
		{
			splashing = true;
			camSplash.SetActive(true);
			// The splash camera is placed 30 units above the car.
			camSplash.transform.position = tf.position;
			Vector3 splashPos = camSplash.transform.position;
			splashPos.y = splashPos.y + 30;
			camSplash.transform.position = splashPos;
			
			Splash();
			// Die sees splashing set, so it waits 1.6 seconds without the crash effects.
			StartCoroutine(Die());
		}
	}
	
	public virtual void Splash()
	{
		splash.Play();
		foam.emit = true;
		foam.Emit();
		splash.transform.position = tf.position;	
	}

	public virtual void SetControlType(int _num)
	{
		controlType = _num;
		
		// Every control set is hidden, then the chosen one is shown only when no Moga pad is
		// present. controls is assigned either way, so _num must be a valid index into
		// controlTypes.
		for(int i = 0; i < controlTypes.Length; i++)
			controlTypes[i].gameObject.SetActive(false);
		
		if(!Moga.hasMoga && !object.Equals(controlTypes[_num], -1))
			controlTypes[_num].gameObject.SetActive(true);
		
		controls = controlTypes[_num];
	}
	
	public virtual void  SetMultSpeed()
	{

	}
	
	public virtual void  StartPlayer ()
	{
		// Shows the in-game buttons, leaves the reset state and releases the rigidbody constraints
		// and gravity so the car can move.
		Singletone<GooglePlayManager>.instance.reportAchievement("letsdrive");

		butPause.gameObject.SetActive(true);
		butPause.SetPos();

		butSiren.gameObject.SetActive(true);
		butSiren.SetPos();
		
		
		isReset = false;

		dead = false;
		
		rb.constraints = RigidbodyConstraints.None;
		rb.useGravity = true;
		
		map.car1.ResetCar();
	}
	
	public virtual void  SirenToggle ()
	{
		if(siren.activeSelf)
			siren.SetActive(false);
		else
			siren.SetActive(true);
	}
	
	public virtual void  Brake ()
	{
	
	}
	
	/// <summary>
	/// Returns the car and UI to the pre-race state: it hides buttons and effects, restores the
	/// control set, zeroes the score, parks the needle and moves the car 1 unit above the first
	/// waypoint with zero velocity. isReset makes Update wait for a start input, and enabled is set
	/// so Update runs again.
	/// </summary>
	public virtual void ResetPlayer() 
	{	
		cam.enabled = true;
		
		carControl.ResetVehicle();
		
		splashing = false;
		camSplash.SetActive(false);
		
		lastMult = 1;
		
		nitro1.SetActive(false);
		nitro2.SetActive(false);
		
		if(PlayerData.controlType != -1) SetControlType(PlayerData.controlType);
		
		if(controls) controls.ResetPress();
		
		timesup.gameObject.SetActive(false);
		
		butPause.gameObject.SetActive(false);

		butSiren.gameObject.SetActive(false);
		
		Score.ResetScore();	
		
		Vector3 needleAngles = needle.localEulerAngles;
		// 359 degrees is the needle's rest angle; Update uses the same value near zero speed.
		needleAngles.z = 359;
		needle.localEulerAngles = needleAngles;
		
		isReset = true;

		glass.SetActive(false);

		dead = false;
		
		curWP = 0;
		
		// Map.wayPoints must hold at least one entry.
		tf.position = Map.wayPoints[0].position;
		Vector3 startPos = tf.position;
		startPos.y = startPos.y + 1.0f;
		tf.position = startPos;
		tf.localRotation = Map.wayPoints[0].localRotation;
		
		rb.velocity = Vector3.zero;
		

		lightsRear.SetActive(false);
		
		multiplier = 1;
		
		enabled = true;	
	}
	


	public virtual void CheckWayPoint() 
	{
		// The waypoint is lifted to the car's height, so only horizontal distance counts. Within
		// 50 units the car moves on to the next waypoint and the distance score rises by one.
		wp = Map.wayPoints[curWP];
		RelativeWaypointPosition = transform.InverseTransformPoint(new Vector3(wp.position.x, transform.position.y, wp.position.z));
		
		if (RelativeWaypointPosition.magnitude < 50)
		{
			curWP++;
			
			Score.dist++;
			hud.SetDist(Score.dist);

			// With 100 waypoints, passing index 99 sets curWP to 0, and ResetLoop below then runs.
			if (curWP >= Map.wayPoints.Length)			
				curWP = 0;
		}
		
		// ClearCoins runs every frame, not only when a waypoint is passed.
		map.ClearCoins();

		if(curWP == 0)
			map.ResetLoop();

		// Coins are placed ahead in blocks of 15 waypoints. With lastWP 30, reaching waypoint 15
		// raises lastWP to 45 and calls UpdateCoins. This is skipped while map.looping is set.
		if(curWP >= map.lastWP-15 && !map.looping)
		{
			map.lastWP += 15;
			map.UpdateCoins();
		}
	}
	
	public virtual void  Update ()
	{	
		if(!dead && !isReset)
		{
			// ClearControls runs before any input flag below is set.
			carControl.ClearControls();

			//speed based on directional component relative to car 
			vel = tf.InverseTransformDirection(rb.velocity);
			
			CheckWayPoint();

			if(!Moga.hasMoga)
			{
				if(Moga_Input.GetKey(KeyCode.UpArrow)) 
					carControl.up = true; 	
				
				if(Moga_Input.GetKey(KeyCode.DownArrow)) 
					carControl.down = true; 	
	
				if(Moga_Input.GetKey(KeyCode.LeftArrow)) 
					carControl.left = true; 	
				
				if(Moga_Input.GetKey(KeyCode.RightArrow)) 
					carControl.right = true; 	
				
				// On Mac, a negative Accel axis sets down only while the car moves forward.
				// Steering is the Horizontal axis times 0.65, so full right gives 0.65.
				if(OS.platform == PLATFORM.Mac) 
				{
					if(Moga_Input.GetAxis("Accel") < 0 && vel.z > 0)
					{
						carControl.down = true; 
					
					}
					
					carControl.steerInput = Mathf.Clamp(Moga_Input.GetAxis("Horizontal")*0.65f, -1, 1);
				}
				
				//tilt
				if(OS.platform == PLATFORM.Android && controlType == 0)
				{
					if(controls.action1.down) carControl.action1 = true; 
					if(controls.action2.down) carControl.action2 = true; 
					
					if(controls.up.down) carControl.up = true; 
					if(controls.down.down) carControl.down = true; 
					
					// Only the device's x tilt steers. dir's y and z are never set, so its length
					// is |x|, and an x beyond ±1 is cut to ±1. A tilt of 0.3 gives steerInput
					// 0.795.
					acceler = Moga_Input.acceleration;
					//leveled acceleration
					dir.x = acceler.x;
					
					if (dir.sqrMagnitude > 1)
						dir.Normalize();
					
					carControl.steerInput = dir.x*2.65f;
				}

				//steering wheel
				if(OS.platform == PLATFORM.Android && controlType == 1)
				{
					if(controls.action1.down) carControl.action1 = true; 
					if(controls.action2.down) carControl.action2 = true; 
					
					if(controls.up.down) carControl.up = true; 
					if(controls.down.down) carControl.down = true; 
					
					// The wheel value is scaled by 1.5 and clamped, so a wheel input of 0.8
					// already gives full steer 1.
					carControl.steerInput = Mathf.Clamp(wheel.steerInput*1.5f, -1, 1);
				}
				
				if(OS.platform == PLATFORM.Android && controlType == 2)
				{
					if(controls.up.down) carControl.up = true; 
					if(controls.down.down) carControl.down = true; 
					if(controls.action1.down) carControl.action1 = true;
					if(controls.action2.down) carControl.action2 = true;
					
					// Button steering eases steerInput toward -1 or 1 at rate 8 per second and
					// back toward 0 at rate 16 when neither button is held. Left wins if both are
					// held.
					if(controls.left.down) 
					{
						carControl.left = true;
						carControl.steerInput = Mathf.Lerp(carControl.steerInput, -1.0f, 8 * Time.deltaTime);
					}
					
					else if(controls.right.down) 
					{
						carControl.right = true;
						carControl.steerInput = Mathf.Lerp(carControl.steerInput, 1.0f, 8 * Time.deltaTime);
					}
					
					else
					carControl.steerInput = Mathf.Lerp(carControl.steerInput, 0.0f, 16 * Time.deltaTime);
				}
				
				
			}
			
			// On a Moga pad, X, R1 or R2 accelerate and A, L1 or L2 brake; this block sets no
			// steering.
			if(Moga.hasMoga)
			{
				if(Moga_Input.GetKey(Moga.xButtonKeyCode) || 
				   Moga_Input.GetKey(Moga.r1ButtonKeyCode) || Moga_Input.GetKey(Moga.r2ButtonKeyCode))
					{
						carControl.up = true; 
					}
				if(Moga_Input.GetKey(Moga.aButtonKeyCode) || Moga_Input.GetKey(Moga.l1ButtonKeyCode) || Moga_Input.GetKey(Moga.l2ButtonKeyCode) ) 
				{
					carControl.down = true;
				}
			}

			Vector3 needleAngles = needle.localEulerAngles;
			// The needle turns with forward speed; at or below 0.01 it goes back to the 359-degree
			// rest angle.
			needleAngles.z = -vel.z * needleSpeed;
			needle.localEulerAngles = needleAngles;
			
			if(vel.z <= 0.01f)
			{
				needleAngles = needle.localEulerAngles;
				needleAngles.z = 359;
				needle.localEulerAngles = needleAngles;
			}
			
			// The rear lights follow the vehicle's brake input each frame.
			if(carControl.brakeInput > 0)
				lightsRear.SetActive(true);
			else
				lightsRear.SetActive(false);
		}
		
		else if(dead)
			vel = tf.InverseTransformDirection(rb.velocity);
		
		
		// In the reset state an accelerate input starts play: X, R1 or R2 on a Moga pad, otherwise
		// the Accel axis, the on-screen up control or the up arrow. Nothing happens until controls
		// is assigned.
		if(isReset)
		{
			if(controls)
			{

			if(Moga.hasMoga)
			{
				if(Moga_Input.GetKey(Moga.xButtonKeyCode) ||        
				   Moga_Input.GetKey(Moga.r1ButtonKeyCode) || Moga_Input.GetKey(Moga.r2ButtonKeyCode))
					
					Director.dir.StartGamePlay();
			}

			else if(Moga_Input.GetAxis("Accel") > 0 || controls.up.down ||
			   Moga_Input.GetKey(KeyCode.UpArrow))
				Director.dir.StartGamePlay();
			}
		}
	}
	
	
	/// <summary>
	/// Entry point for a timed death; Die picks the time's-up ending when hud.timesup is set.
	/// </summary>
	public virtual void  TimeDie ()
	{
		StartCoroutine(Die());
	}

	public virtual void  OnTriggerEnter (Collider other)
	{
		// Colliders on layer 21 start the splash death.
		if(other.gameObject.layer == 21)
		{
			SplashZone();
			Singletone<GooglePlayManager>.instance.reportAchievement("inthedrink");
		}
	}
	
	public virtual IEnumerator Die() 
	{	
		// The dead flag makes a second call in the same life do nothing, for example a splash
		// followed by the timer.
		if(!dead)
		{
			nitro1.SetActive(false);
			nitro2.SetActive(false);
			
			butPause.gameObject.SetActive(false);
			butSiren.gameObject.SetActive(false);
			
			Director.inGame = false;
			
			wheel.enabled = false;
			
			Director.dir.pup.ResetPUP();
			
			hud.StopTimer();
			
			dead = true;
			
			Menus.hud.Hide();

			// There are three endings. A splash waits 1.6 s. A crash shows broken glass, shakes
			// the camera, plays one of crash[0] to crash[2] and waits 1.6 s, so crash needs at
			// least 3 entries. Time's up plays the timesup tween for 2 s.
			if(splashing)
				yield return new WaitForSeconds(1.6f);
			else if(!hud.timesup)
			{
				glass.SetActive(true);
				
				cam.enabled = false;
				
				CameraShake.Shake(0.0025f, 0.35f);
				
				crash[Random.Range(0, 3)].Play();
				
				yield return new WaitForSeconds (1.6f);
			}
			else
			{
				cam.enabled = false;
				timesup.gameObject.SetActive(true);
				timesup.ResetToBeginning();
				timesup.PlayForward();
				
				yield return new WaitForSeconds (2f);
				timesup.gameObject.SetActive(false);
			}
			
			
			// The run's coins are added to the saved total only after the ending delay, and then
			// the game-over menu opens.
			PlayerData.SetCoins(PlayerData.coinTotal + Score.coins);
			
			StartCoroutine(Menus.gameOver.Open());
		}
	}
}
