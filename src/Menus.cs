/*
 * Copies its inspector references into statics on Awake, so other code reaches the HUD and
 * game-over menu without a link.
 */
using UnityEngine;

public class Menus : MonoBehaviour
{
	public HUD _hud;
	public GameOver _gameOver;

	public static HUD hud;
	public static GameOver gameOver;

	public void Awake()
	{
		hud = _hud;
		gameOver = _gameOver;
	}
}
