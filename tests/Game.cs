// Each test starts a new device and scene and drives it through the example's commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Game {
	protected Scene scene;
	readonly StringWriter printed = new StringWriter ();

	protected Game () {
		Engine.Reset ();
		GameOverPopUp.popUpAppear = false;
		GamePlay.lightOn = false;
		Environment.SetEnvironmentVariable ("LANG", "en_US.UTF-8");
		Console.SetOut (printed);
		scene = new Scene ();
	}

	protected string Printed { get { return printed.ToString (); } }

	protected bool Do (params string[] commands) {
		bool running = true;
		foreach (var command in commands)
			running = scene.Run (command);
		return running;
	}

	protected string Sprite (string name) {
		var sprite = scene.Renderer (name).sprite;
		return sprite == null ? null : sprite.name;
	}

	protected bool Shown (string name) { return scene.Renderer (name).enabled; }
	protected float Y (string name) { return scene.objects[name].transform.position.y; }
	protected static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	protected string Music {
		get {
			var audio = scene.Get<BGMAudio> ().audio;
			return audio.isPlaying ? audio.clip.name : null;
		}
	}

	// Pays for a round and waits out the countdown: the timer shows 29.
	protected void StartRound (string difficulty = "easy") {
		Do ("tap playButton", "wait 1", "tap powerUp_" + difficulty, "wait 3.2");
	}

	// Taps the lit bag n times.
	protected void Hit (int n) {
		for (; n > 0; n--) {
			while (!GamePlay.lightOn || !Shown ("yellowLight[" + GamePlay.randomNumber + "]"))
				Do ("wait 0.02");
			Do ("tap bag" + (GamePlay.randomNumber + 1));
		}
	}

	// A tap on a bag that is not lit.
	protected void Miss () {
		Do ("tap bag" + ((GamePlay.randomNumber + 1) % 3 + 1));
	}
}
