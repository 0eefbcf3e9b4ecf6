// Stand-in for the LeanTween plug-in: a delayed call sends its message over the engine's scaled time.
using UnityEngine;

public static class LeanTween {
	public static void delayedCall (GameObject target, float delay, string message) {
		float t = 0;
		Engine.tweens.Add (dt => {
			t += dt;
			if (t < delay)
				return false;
			target.SendMessage (message);
			return true;
		});
	}
}
