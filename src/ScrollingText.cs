/*
 * Draws a 200x100 scroll view of a growing label on each GUI pass, adding a line automatically
 * while lines is 0 to 25 and on each button click, then scrolling to the end.
 */
using UnityEngine;

public class ScrollingText : MonoBehaviour {

	public GUISkin mySkin;
	Vector2 scrollPosition;
	int lines;
	string longString = "This is a long-ish string";

	public void OnGUI() {
		GUI.skin = mySkin;
		GUIStyle scrollStyle = mySkin.GetStyle ("scrollview");


		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(200), GUILayout.Height (100));
		GUILayout.Label(longString,scrollStyle);
		GUILayout.EndScrollView();

		if (lines <= 25) {
			longString += "\nHere is another line";
			++lines;
			var guiC = new GUIContent (longString);
			// Text height at width 100, minus the 100-unit view height, shows the newest line at
			// the bottom.
			scrollPosition.y = scrollStyle.CalcHeight (guiC, 100) - 100;
		}

		if(GUILayout.Button("Add More Text")) {

			longString += "\nHere is another line";
			var guiC = new GUIContent (longString);
			scrollPosition.y = scrollStyle.CalcHeight (guiC, 100) - 100;
		}
	}
}
