// The start: does the engine's part. It builds the scene the scripts expect, starts them and turns
// typed commands, one a line, into the scripts' messages and the engine's steps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the engine's part: one GameObject per script, public fields filled by name, popups parked
/// and Start called, then commands turned into messages and steps.
/// </summary>
public class Scene {
	/// <summary>
	/// One engine step in seconds, so "wait 1" runs 64 steps.
	/// </summary>
	public const float step = 1f / 64;
	/// <summary>
	/// Objects made for renderer and transform fields, keyed by field name, with array elements
	/// named like "yellowLight[2]".
	/// </summary>
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour> ();
	/// <summary>
	/// Made once per field name and named after it, so fields of the same name share one asset.
	/// </summary>
	readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object> ();

	// Button, its script, the press and the release message ("-": none).
	static readonly string[] buttons = {
		"playButton Play PlayDown1 PlayDown",
		"backButton Play PowerUp_Back1 PowerUp_Back",
		"powerUp_easy Play PowerUp_Easy1 PowerUp_Easy",
		"powerUp_medium Play PowerUp_Medium1 PowerUp_Medium",
		"powerUp_expert Play PowerUp_Expert1 PowerUp_Expert",
		"powerUp_normal Play - PowerUp_Normal",
		"powerUp_advanced Play - PowerUp_Advanced",
		"buyButton Play BuyButtonPressed1 BuyButtonPressed",
		"musicButton Play - musicButtonPressed",
		"pauseButton Play pauseDown1 pauseDown",
		"bag1 Score punchBag1 -",
		"bag2 Score punchBag2 -",
		"bag3 Score punchBag3 -",
		"pausePlayButton PausepopUp pause_PlayDown1 pause_PlayDown",
		"pauseReplyButton PausepopUp pause_ReplyDown1 pause_ReplyDown",
		"pauseMainmenuButton PausepopUp pause_mainmenuDown1 pause_mainmenuDown",
		"doneButton GameOverPopUp - moveBackToPopUp",
		"fbButton GamePlay - shareScoreToFB",
		"twitterButton GamePlay - shareScoreToTwitter",
		"gameCenterButton GameCenter showLeaderBoard1 showLeaderBoard",
		"storeButton Store storePressed1 storePressed",
		"storeBackButton Store storeBackPressed1 storeBackPressed",
		"MoreCoinButton Store storeMorecoinDownPressed storeMorecoinPressed",
		"storePurchaseButton1 Store storeBag1DownPressed storeBag1UpPressed",
		"storePurchaseButton2 Store storeBag2DownPressed storeBag2UpPressed",
		"storePurchaseButton3 Store storeBag3DownPressed storeBag3UpPressed",
		"MoreCoinBackButton Store MoreCoin_Back1 MoreCoin_Back",
	};

	// Where the popups are parked until their code slides them in.
	static readonly Dictionary<string, float> parked = new Dictionary<string, float> {
		{ "powerUpPopUp", 14 }, { "StorePopUp", 14 }, { "MoreCoinPopUp", 14 }, { "pausePopUp", 12.07f }, { "gameOverPopUp", 13 },
	};

	public Scene () {
		// Drops an earlier scene's behaviours, coroutines and tweens; PlayerPrefs are kept.
		Engine.Clear ();
		// Only script types with no namespace, in Play's assembly, get an object.
		foreach (var type in typeof (Play).Assembly.GetTypes ().Where (t => t.IsSubclassOf (typeof (MonoBehaviour)) && t.Namespace == null)) {
			var go = new GameObject (type.Name);
			go.AddComponent<AudioSource> ();
			// This also registers the script with Engine, so Step runs its Update and OnGUI in
			// this creation order.
			scripts[type.Name] = (MonoBehaviour)go.AddComponent (type);
		}
		foreach (var script in scripts.Values)
			foreach (var field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
				object value = Make (field.FieldType, field.Name);
				if (value != null)
					field.SetValue (script, value);
			}
		// Each popup must already exist as some field's object here, else the indexer throws
		// KeyNotFoundException.
		foreach (var popUp in parked)
			objects[popUp.Key].transform.position = new Vector3 (0, popUp.Value, 0);
		// Play.Start draws the best score, which DisplayScore.Start would hide again.
		Engine.Invoke (scripts["DisplayScore"], "Start");
		Engine.Invoke (scripts["Play"], "Start");
		foreach (var script in scripts.Values.Where (s => !(s is DisplayScore || s is Play)))
			Engine.Invoke (script, "Start");
	}

	public T Get<T> () where T : MonoBehaviour { return (T)scripts[typeof (T).Name]; }

	/// <summary>
	/// Null for an object made only for a Transform field, since Make adds no renderer then.
	/// </summary>
	public SpriteRenderer Renderer (string name) { return objects[name].GetComponent<SpriteRenderer> (); }

	object Make (Type type, string name) {
		if (type.IsArray) {
			// Length by name: "ScoreDigit" ends with Digit, "coinsAmountDisplay" is named and
			// "powerUpSpritesNormal" holds powerUp, so 5; "thirdDigitSprite" and "digit" hold igit
			// without the case-sensitive ending, so 10, as does "coinsSprite"; any other name gets
			// 3.
			int length = name.EndsWith ("Digit") || name == "coinsAmountDisplay" || name.Contains ("powerUp") ? 5 : name.Contains ("igit") || name == "coinsSprite" ? 10 : 3;
			var array = Array.CreateInstance (type.GetElementType (), length);
			for (int i = 0; i < length; i++)
				array.SetValue (Make (type.GetElementType (), name + "[" + i + "]"), i);
			return array;
		}
		if (type == typeof (SpriteRenderer) || type == typeof (Transform)) {
			if (!objects.TryGetValue (name, out GameObject go))
				objects[name] = go = new GameObject (name);
			if (type == typeof (Transform))
				return go.transform;
			return go.GetComponent<SpriteRenderer> () ?? go.AddComponent<SpriteRenderer> ();
		}
		// The scene's single instance of that script; throws when it was never made.
		if (type.IsSubclassOf (typeof (MonoBehaviour)))
			return scripts[type.Name];
		if (type.IsSubclassOf (typeof (UnityEngine.Object))) {
			if (!assets.TryGetValue (name, out UnityEngine.Object asset)) {
				assets[name] = asset = (UnityEngine.Object)Activator.CreateInstance (type);
				asset.name = name;
			}
			return asset;
		}
		// Null for any other type, so the field keeps its initial value.
		return null;
	}

	// Runs one command; false once the game has quit.
	public bool Run (string line) {
		line = line.Trim ();
		// Two parts at most, so "click Add More Text" keeps its spaces in arg.
		string[] words = line.Split (' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		// An unknown button name gives null, and the line then ends as unknown.
		var button = words[0] == "tap" ? buttons.Select (b => b.Split (' ')).FirstOrDefault (b => b[0] == arg) : null;
		if (button != null) {
			// Press, then release, sent together with no step between; "-" is skipped.
			for (int i = 2; i < 4; i++)
				if (button[i] != "-")
					scripts[button[1]].gameObject.SendMessage (button[i]);
		} else if (words[0] == "click") {
			// The click is taken by the next pass of OnGUI, and drawn by the one after.
			GUILayout.clicked = arg;
			Engine.Step (step);
			Engine.Step (step);
		} else if (line == "key escape") {
			Input.down = KeyCode.Escape;
			Engine.Step (step);
		} else if (words[0] == "wait" && float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			// Whole steps, rounded: "wait 0.02" is 1.28 steps, so 1; "wait 3.2" is 204.8, so 205;
			// half a step or less runs none.
			for (int i = (int)Math.Round (seconds / step); i > 0; i--)
				Engine.Step (step);
		} else if (line == "show") {
			Show ();
		} else if (line != "") {
			Console.WriteLine ("unknown: " + line);
		}
		return !Application.quit;
	}

	/// <summary>
	/// Prints each enabled renderer's sprite ("-" if none) and position, then the music, three
	/// prefs and the scroll view.
	/// </summary>
	void Show () {
		foreach (var go in objects.Values) {
			var r = go.GetComponent<SpriteRenderer> ();
			if (r != null && r.enabled)
				Console.WriteLine (go.name + " " + (r.sprite == null ? "-" : r.sprite.name) + " " + go.transform.position);
		}
		var music = scripts["BGMAudio"].audio;
		Console.WriteLine ("music: " + (music.isPlaying ? music.clip.name : "off"));
		Console.WriteLine ("Coins " + PlayerPrefs.GetInt ("Coins") + ", PlayerScore " + PlayerPrefs.GetInt ("PlayerScore") + ", GameScore " + PlayerPrefs.GetInt ("GameScore"));
		if (GUILayout.label != null)
			Console.WriteLine ("scroll view: " + GUILayout.label.Split ('\n').Length + " lines, y " + GUILayout.scrollPosition.y);
	}

	public static void Main () {
		var scene = new Scene ();
		string line;
		// Ends at the end of input or once a command quits the game.
		while ((line = Console.ReadLine ()) != null && scene.Run (line)) {
		}
	}
}
