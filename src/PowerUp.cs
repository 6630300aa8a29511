/*
 * Runs one on-track power-up. GetPup picks one of four kinds, always health when Map.showHealth is
 * set, and sets the matching textures. Update collects the pickup once the player is within 3
 * units horizontally, and the matching Got method applies the effect. Magnet and multiplier stay
 * on through static flags that a one-second InvokeRepeating counts down. ResetPUP parks the object
 * at y -600 and clears all effects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerUp : MonoBehaviour
{
	public GameObject[] pups;
	
	public Material bubbleMat;
	
	public Material pupMat;
	
	int num;
	
	public Transform tf;
	
	public bool inUse;
	
	public int wp;
	
	public bool collected;

	public Transform healthBar;
	
	public VehicleParent vehicle;

	public static bool magOn;
	int magTimer;
	int magTime = 15;
	public TweenColor magColorTween;
	public GameObject overlayMag;

	public static bool multOn;
	int multTimer;
	int multTime = 15;
	public TweenAlpha multColorTween;
	public GameObject overlayMult;
	
	public TweenAlpha coinColorTween;
	public GameObject overlayCoin;


	public TweenAlpha repairColorTween;
	public GameObject overlayRepair;

	public void  Awake ()
	{
		tf = transform;	
	}

	public void  Start ()
	{
		overlayMag.SetActive(false);
		overlayMult.SetActive(false);
		overlayCoin.SetActive(false);
		overlayRepair.SetActive(false);

		ResetPUP();
	}

	Vector3 relativePlayerPos;
	
	public void ResetPUP() 
	{
		tf.position = new Vector3(0, -600, 0);
		ResetPups();
		
		CancelInvoke();
		
		overlayMag.SetActive(false);
		overlayMult.SetActive(false);
		overlayCoin.SetActive(false);
		overlayRepair.SetActive(false);

		magOn = false;
		multOn = false;
	}
	
	public void GetPup()
	{
		

		// Durations grow with upgrade slot 2: level 3 gives 5 + 3 = 8 one-second ticks.
		magTime = 5 + 1*PlayerData.curUpgrade[2];
		multTime = 5 + 1*PlayerData.curUpgrade[2];

		ResetPups();
		
		if(Map.showHealth)
			num = 0;
		
		else
			num = Random.Range(0,4);
		
		pups[num].SetActive(true);

		// The offsets pick the kind's cell: num 2 gives a bubble offset of (2, 2) and an icon
		// offset of (0.5, 0.25).
		bubbleMat.SetTextureOffset("_MainTex", new Vector2(num, 2));
		pupMat.SetTextureOffset("_MainTex", new Vector2(num*0.25f, 0.25f));
	}
	
	public void ResetPups()
	{
		for(int i = 0; i < pups.Length; i++)
			pups[i].SetActive(false);
	}
	
	public void CheckDist() 
	{
		//if the player is alive
		if(!Player.dead) 
		{
			//calculate distance to the player
			relativePlayerPos = transform.InverseTransformPoint(new Vector3(Player.tf.position.x, transform.position.y, Player.tf.position.z));
			
			//if in range, collect the power-up
			if(relativePlayerPos.magnitude < 3) 
			{
				collected = true;
				// Moving it to y -600 puts it out of the player's reach, so it is collected only
				// once.
				tf.position = new Vector3(0, -600, 0);
				
				if(num == 0)
					GotHealth();
				
				else if(num == 1)
					GotMagnet();
				
				else if(num == 2)
					GotMult();
				
				else if(num == 3)
					GotCoin();
			}
		}
	}
	
	public void Update ()
	{
		CheckDist();
	}
	public void GotHealth() 
	{
		overlayRepair.SetActive(true);

		repairColorTween.ResetToBeginning();
		repairColorTween.PlayForward();

		Audio.sfx.gotPup.Play();
		
		Vector3 barScale = healthBar.localScale;
		// Health shrinks the bar's y scale by 0.5 plus 0.1 per upgrade-2 level, clamped at 0;
		// level 2 removes 0.7.
		barScale.y = barScale.y - (0.5f + 0.1f*PlayerData.curUpgrade[2]);
		healthBar.localScale = barScale;
		
		if(healthBar.localScale.y <= 0)
		{
			barScale = healthBar.localScale;
			barScale.y = 0;
			healthBar.localScale = barScale;
		}
	}
	
	public void GotMagnet() 
	{


		magOn = true;
		
		Audio.sfx.whoosh.Play();
		
		overlayMag.SetActive(true);
		magTimer = 0;
		magColorTween.ResetToBeginning();
		magColorTween.PlayForward();
		// Cancelling first makes a repeat pickup restart the count instead of running two timers.
		CancelInvoke("MagnetOn");
		InvokeRepeating("MagnetOn", 1, 1);
	}

	public void MagnetOn() 
	{		
		magTimer++;
		
		if(magTimer >= magTime)	
			StartCoroutine( MagnetOff() );
	}

	public IEnumerator MagnetOff() 
	{		
		magOn = false;
		
		CancelInvoke("MagnetOn");

		magColorTween.PlayReverse();

		yield return new WaitForSeconds(1);
		
		// This is checked after the one-second fade, so a magnet picked up during the fade keeps
		// its overlay.
		if(!magOn)
			overlayMag.SetActive(false);
	}
	
	public void GotMult() 
	{
		overlayMult.SetActive(true);
		multColorTween.ResetToBeginning();
		multColorTween.PlayForward();
		
		Audio.sfx.gotPup.Play();
		
		// Adds 0.1 boost per level of upgrade 4; the mult ends after multTime ticks.
		vehicle.boost += 0.1f*PlayerData.curUpgrade[4];
		multOn = true;
		multTimer = 0;
		CancelInvoke("MultOn");
		InvokeRepeating("MultOn", 1, 1);
	}
	
	public void MultOn() 
	{
		multTimer++;
		if(multTimer >= multTime)
		StartCoroutine( MultOff() );
	}
	
	public IEnumerator MultOff() 
	{
		multOn = false;
		CancelInvoke("MultOn");

		multColorTween.PlayReverse();

		yield return new WaitForSeconds(1);
		if(!multOn)
			overlayMult.SetActive(false);
	}
	
	public void GotCoin() 
	{
		Audio.sfx.ching.Play();
		overlayCoin.SetActive(true);

		Director.dir.hud.GotCoinPUP();
		coinColorTween.ResetToBeginning();
		coinColorTween.PlayForward();
	}
}
