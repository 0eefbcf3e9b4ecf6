using UnityEngine;

public class BGMAudio : MonoBehaviour {

	public AudioClip TitleBGM;
	public AudioClip GamePlayBGM;
	// Use this for initialization
	void Start () {
		playTitleBGM ();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Playing Title Game BGM
	public void playTitleBGM() {
		//PlayerPrefs to check whether the BGM is set ON or OFF. If 1 then ON, 0 is OFF
		int isMusic = PlayerPrefs.GetInt ("Music");
		// GetInt returns 0 when "Music" was never saved, so music stays off until 1 is stored.
		if (isMusic == 1) {
			audio.clip = TitleBGM;
			audio.Play ();
		}
	}

	//Playing Game play game BGM
	public void playGamePlayBGM(){
		//PlayerPrefs to check whether the BGM is set ON or OFF. If 1 then ON, 0 is OFF
		int isMusic = PlayerPrefs.GetInt ("Music");
		if (isMusic == 1) {
			audio.Stop ();
			audio.clip = GamePlayBGM;
			audio.Play ();
			// Nothing resets loop, so once gameplay music has played, later title plays loop too.
			audio.loop = true;
		}
	}

	//Stopping All the music that is playing
	public void stopAllMusic() {
		audio.Stop ();
	}
}
