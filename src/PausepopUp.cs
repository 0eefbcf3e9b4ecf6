/*
 * Drives the pause pop-up's three buttons. Each button has one method that only shows its pressed
 * sprite and one that acts and restores the up sprite. Replay and main menu also reset the shared
 * Play flags, and all three actions move the panel to (0, 12.07, 0).
 */
using UnityEngine;

public class PausepopUp : MonoBehaviour {

	public SpriteRenderer pausePopUp;

	public SpriteRenderer pausePlayButton;
	public Sprite playButtonDown;
	public Sprite playButtonUp;

	public SpriteRenderer pauseReplyButton;
	public Sprite replayButtonDown;
	public Sprite replayButtonUp;

	public SpriteRenderer pauseMainmenuButton;
	public Sprite mainmenuButtonDown;
	public Sprite mainmenuButtonUp;

	public Play play;
	public DisplayScore displayScore;
	public BGMAudio bgmAudio;

	void Start () {
	
	}

	void Update () {

	}

	void pause_PlayDown(){
		// Resume acts only while time is stopped; otherwise the panel and sprite stay as they are.
		if(Time.timeScale == 0){
			Time.timeScale = 1;
			GameOverPopUp.popUpAppear = false;
			iTween.MoveTo(pausePopUp.gameObject,new Vector3(0f,12.07f,0f),0.4f);
			pausePlayButton.sprite = playButtonUp;
		}
	}
	
	void pause_PlayDown1(){
		pausePlayButton.sprite = playButtonDown;
	}
	
	void pause_mainmenuDown(){
		Time.timeScale = 1;
		Play.reply = true;
		Play.gameStart = false;
		bgmAudio.playTitleBGM ();
		play.animateLight ();
		GameOverPopUp.popUpAppear = false;
		iTween.MoveTo(pausePopUp.gameObject,new Vector3(0f,12.07f,0f),1f);
		pauseMainmenuButton.sprite = mainmenuButtonUp;
		// This shows the saved PlayerScore, which reads as 0 if it was never saved.
		int value = PlayerPrefs.GetInt ("PlayerScore");
		displayScore.UpdateTime(value);
		// Caching runs unless FullVersion is stored as exactly 1; a missing key reads as 0.
		if ( PlayerPrefs.GetInt("FullVersion") != 1 ){
			print ("chart boost android");
			ChartBoostAndroid.cacheInterstitial(null);
		}
	}
	
	void pause_mainmenuDown1(){
		pauseMainmenuButton.sprite = mainmenuButtonDown;
	}
	
	void pause_ReplyDown(){
		Time.timeScale = 1;
		Play.reply = true;
		Play.gameStart = false;
		GameOverPopUp.popUpAppear = false;
		play.PlayDown ();
		iTween.MoveTo(pausePopUp.gameObject,new Vector3(0f,12.07f,0f),1f);
		pauseReplyButton.sprite = replayButtonUp;
	}
	
	void pause_ReplyDown1(){
		pauseReplyButton.sprite = replayButtonDown;
	}
}
