// Stand-in for the Unity 4 engine (UnityEngine): only the members the scripts call, and Engine,
// the loop that plays the engine's part: each step runs Update and OnGUI, then coroutines, then tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class GameObject : Object {
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			// Neither Awake nor Start is called here, unlike Unity, which runs Awake at once and
			// Start before the first Update; Scene calls Start itself.
			if (c is MonoBehaviour b)
				Engine.behaviours.Add (b);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public T GetComponent<T> () where T : class { return components.OfType<T> ().FirstOrDefault (); }

		// Calls the named method, whatever its access, on each script of this object.
		public void SendMessage (string methodName) {
			bool found = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				found |= Engine.Invoke (b, methodName);
			if (!found)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
	}

	// No hierarchy: the local position is the position.
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, isPlaying;
		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that does not loop, unlike Unity, where
		/// it turns false when the clip ends.
		/// </summary>
		public void Play () { isPlaying = clip != null; }
		public void Stop () { isPlaying = false; }
		/// <summary>
		/// Does nothing, where Unity plays the clip.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { }
	}

	public class MonoBehaviour : Component {
		public static void print (object message) { Debug.Log (message); }
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.Start (routine); }
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal float wait;
		internal bool done, waiting;
		internal readonly List<Coroutine> waiters = new List<Coroutine> ();

		// Runs to the next yield; when the routine ends, resumes those waiting on it.
		internal void Resume () {
			if (!routine.MoveNext ()) {
				done = true;
				foreach (var w in waiters)
					w.Resume ();
				return;
			}
			var nested = routine.Current as Coroutine;
			waiting = nested != null && !nested.done;
			if (waiting)
				nested.waiters.Add (this);
			var seconds = routine.Current as WaitForSeconds;
			wait = seconds == null ? 0 : seconds.seconds;
		}
	}

	public static class Engine {
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		// A tween gets the step's scaled time and answers true when it is over.
		public static readonly List<Func<float, bool>> tweens = new List<Func<float, bool>> ();

		// A new scene: no scripts, coroutines or tweens.
		public static void Clear () {
			behaviours.Clear ();
			coroutines.Clear ();
			tweens.Clear ();
		}

		// A new device: a new scene, empty prefs and leaderboards, time running.
		public static void Reset () {
			Clear ();
			PlayerPrefs.DeleteAll ();
			Social.boards.Clear ();
			Social.localUser.authenticated = false;
			Time.timeScale = 1;
			Application.quit = false;
		}

		public static bool Invoke (MonoBehaviour b, string methodName) {
			var m = b.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return false;
			try {
				m.Invoke (b, null);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}

		internal static Coroutine Start (IEnumerator routine) {
			var c = new Coroutine { routine = routine };
			coroutines.Add (c);
			c.Resume ();
			return c;
		}

		/// <summary>
		/// OnGUI runs once a step and before coroutines, unlike Unity, which resumes coroutines
		/// after Update and calls OnGUI at least twice a frame.
		/// </summary>
		public static void Step (float seconds) {
			foreach (var b in behaviours.ToList ()) {
				Invoke (b, "Update");
				Invoke (b, "OnGUI");
			}
			Input.down = null;
			float scaled = seconds * Time.timeScale;
			foreach (var c in coroutines.ToList ()) {
				if (c.done || c.waiting)
					continue;
				c.wait -= scaled;
				if (c.wait <= 0)
					c.Resume ();
			}
			coroutines.RemoveAll (c => c.done);
			foreach (var t in tweens.ToList ())
				if (t (scaled))
					tweens.Remove (t);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory for the run, unlike Unity, which saves prefs on the device.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		// The key held down for the next step.
		public static KeyCode? down;
		public static bool GetKeyDown (KeyCode key) { return down == key; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public enum SystemLanguage { English, Japanese, Chinese, French, German }

	public static class Application {
		public static bool quit;
		/// <summary>
		/// Only sets the flag that Scene.Run reads; Unity would close the player.
		/// </summary>
		public static void Quit () { quit = true; }
		public static void OpenURL (string url) { Debug.Log ("Open URL " + url); }

		// The machine's LANG stands for the device's language.
		public static SystemLanguage systemLanguage {
			get {
				string lang = Environment.GetEnvironmentVariable ("LANG") ?? "";
				if (lang.StartsWith ("ja")) return SystemLanguage.Japanese;
				if (lang.StartsWith ("zh")) return SystemLanguage.Chinese;
				if (lang.StartsWith ("fr")) return SystemLanguage.French;
				if (lang.StartsWith ("de")) return SystemLanguage.German;
				return SystemLanguage.English;
			}
		}
	}

	// Game Center stand-in: signs in, keeps the best score of each board and prints the boards.
	public static class Social {
		public static readonly LocalUser localUser = new LocalUser ();
		internal static readonly Dictionary<string, long> boards = new Dictionary<string, long> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Debug.Log ("Game Center: " + score + " reported to " + board);
			if (!boards.TryGetValue (board, out long best) || score > best)
				boards[board] = score;
			callback (localUser.authenticated);
		}

		public static void ShowLeaderboardUI () {
			foreach (var board in boards)
				Debug.Log ("Game Center board " + board.Key + ": " + board.Value);
		}
	}

	public class LocalUser {
		public bool authenticated;
		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback (true);
		}
	}

	// IMGUI: what the last pass drew, and the button label the example clicked.
	public static class GUI {
		public static GUISkin skin;
	}

	public class GUISkin : Object {
		/// <summary>
		/// Ignores the name and gives a new default style on each call, unlike a Unity skin, which
		/// holds its own named styles.
		/// </summary>
		public GUIStyle GetStyle (string styleName) { return new GUIStyle (); }
	}

	public class GUIStyle {
		public float lineHeight = 20;
		/// <summary>
		/// Line count times a fixed 20, ignoring width and wrapping, where Unity measures the text
		/// with the style's font; 27 lines give 540.
		/// </summary>
		public float CalcHeight (GUIContent content, float width) { return content.text.Split ('\n').Length * lineHeight; }
	}

	public class GUIContent {
		public string text;
		public GUIContent (string text) { this.text = text; }
	}

	public class GUILayoutOption { }

	public static class GUILayout {
		public static string clicked, label;
		public static Vector2 scrollPosition;

		public static Vector2 BeginScrollView (Vector2 position, params GUILayoutOption[] options) { return scrollPosition = position; }
		public static void EndScrollView () { }
		public static GUILayoutOption Width (float width) { return new GUILayoutOption (); }
		public static GUILayoutOption Height (float height) { return new GUILayoutOption (); }
		public static void Label (string text, GUIStyle style) { label = text; }

		public static bool Button (string text) {
			if (clicked != text)
				return false;
			clicked = null;
			return true;
		}
	}
}
