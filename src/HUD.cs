/*
 * Keeps the coin and time labels current and runs the run's clock. StartTimer shows the HUD and
 * calls TickTimer every second from one second on. When Score.timer reaches timeLimit, the clock
 * stops and the director's player gets TimeDie.
 */
using UnityEngine;

public class HUD : MonoBehaviour
{
	public bool timesup;

	public int timeLimit = 60;
	public int coinBonus = 25;

	public UILabel distLabel;
	public UILabel coinLabel;
	public UILabel timeLabel;

	public void StartTimer()
	{
		timesup = false;
		gameObject.SetActive(true);
		InvokeRepeating("TickTimer", 1, 1);
	}

	public void TickTimer()
	{
		Score.timer++;

		if(Score.timer >= timeLimit)
		{
			timesup = true;
			StopTimer();
			Director.dir.player.TimeDie();
		}
	}

	public void StopTimer()
	{
		CancelInvoke("TickTimer");
	}

	public void SetDist(int _dist)
	{
		distLabel.text = _dist.ToString();
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	public void GotCoinPUP()
	{
		Score.coins += coinBonus;
	}

	public void Update()
	{
		coinLabel.text = Score.coins.ToString();
		// Example: timeLimit 60 and timer 45 show 15.
		timeLabel.text = (timeLimit - Score.timer).ToString();
	}
}
