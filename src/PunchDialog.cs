using UnityEngine;
using System.Collections;

/// <summary>
/// Alternates two hint dialogs every 2 seconds until a round starts.
/// </summary>
public class PunchDialog : MonoBehaviour {
	//powerup type texts
	public SpriteRenderer dialog1;
	public SpriteRenderer dialog2;
	//for counter
	private int dialogCount;

	// Use this for initialization
	public void Start () {
		dialogCount = 0;
		dialog1.enabled = false;
		dialog2.enabled = false;
		StartCoroutine (dialogAppear ());
	}

	//alternate the text anims every 2 seconds until the game starts
	IEnumerator dialogAppear(){
		// Goes 1, then 2, where it is reset to 0 so that the next pass sets 1 again.
		dialogCount = dialogCount + 1;
		yield return new WaitForSeconds (2f);

		if (dialogCount == 1) {
			dialog1.enabled = true;
			dialog2.enabled = false;
		} else if (dialogCount == 2) {		//for last, dialogCount should be 0
			dialogCount = 0;
			dialog1.enabled = false;
			dialog2.enabled = true;
		}
		//if user starts the game , disabling the dialog boxes
		if (Play.gameStart == true) {
			dialog1.enabled = false;
			dialog2.enabled = false;
		} else {
			//repeat until the game starts
			yield return StartCoroutine(dialogAppear ());
		}
	}


	// Update is called once per frame
	void Update () {
		
	}
	
}
