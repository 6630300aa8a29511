/*
 * Drives the game from standard input: after the scene is built, one frame wakes and starts every
 * behaviour. Each later command either sends a message to the car or the siren button, or holds
 * keys in Moga_Input.keys for some frames. The status is printed after each command.
 */
using System;
using System.Linq;
using UnityEngine;

Player player = Scene.Build();
// This frame must come before Show, because Menus.hud and Director.dir are set only in Awake.
Host.Frame();
Show();

for(string line; (line = Console.ReadLine()) != null; Show())
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if(line.Trim() == "water")
		player.gameObject.SendMessage("OnTriggerEnter", Scene.water);
	else if(line.Trim() == "crash")
		player.gameObject.SendMessage("OnCollisionEnter");
	else if(line.Trim() == "siren")
		player.butSiren.gameObject.SendMessage("OnClick");
	else if(words.Length > 0 && int.TryParse(words[^1], out int frames) && words[..^1].All(key => Enum.IsDefined(typeof(KeyCode), key)))
	{
		// Example: "UpArrow 30" holds UpArrow for 30 frames and "30" alone idles for 30 frames.
		// "UpArrow" alone is unreadable because its last word is not a number.
		Moga_Input.keys = words[..^1].Select(Enum.Parse<KeyCode>).ToHashSet();
		for(; frames > 0; frames--)
			Host.Frame();
		Moga_Input.keys.Clear();
	}
	else
		Console.WriteLine("unreadable: " + line);
}

void Show()
{
	HUD hud = Menus.hud;
	PowerUp pup = Director.dir.pup;
	string overlays = string.Join(" ", new[] {pup.overlayRepair, pup.overlayMag, pup.overlayMult, pup.overlayCoin}.Where(o => o.activeSelf).Select(o => o.name));
	Console.WriteLine($"distance {hud.distLabel.text} coins {hud.coinLabel.text} time left {hud.timeLabel.text} | speed {Player.vel.z:0.0} | siren {(player.siren.activeSelf ? "on" : "off")} | power-up {overlays}");
	GameOver gameOver = Menus.gameOver;
	if(gameOver.gameObject.activeSelf)
		Console.WriteLine($"game over: distance {gameOver.distLabel.text} coins {gameOver.coinLabel.text} total coins {gameOver.totalLabel.text}");
}
