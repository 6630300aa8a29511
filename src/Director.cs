/*
 * Publishes itself as dir. Start resets the player once, and StartGamePlay sets the static inGame
 * before starting the player and the HUD timer.
 */
using UnityEngine;

public class Director : MonoBehaviour
{
	public static Director dir;
	public static bool inGame;

	public PowerUp pup;
	public HUD hud;
	public Player player;

	public void Awake()
	{
		dir = this;
	}

	public void Start()
	{
		player.ResetPlayer();
	}

	public void StartGamePlay()
	{
		inGame = true;
		player.StartPlayer();
		hud.StartTimer();
	}
}
