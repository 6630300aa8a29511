/*
 * Shows the game-over menu and fills its labels from Score and the saved coin total. Open is an
 * iterator, so none of it runs until it is started as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour
{
	public UILabel distLabel;
	public UILabel coinLabel;
	public UILabel totalLabel;

	public IEnumerator Open()
	{
		gameObject.SetActive(true);

		distLabel.text = Score.dist.ToString();
		coinLabel.text = Score.coins.ToString();
		totalLabel.text = PlayerData.coinTotal.ToString();

		yield break;
	}
}
