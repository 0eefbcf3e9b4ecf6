using UnityEngine;
using System.Collections;

/// <summary>
/// Menu and play screen controller: first-run defaults, coin spending on round options, the
/// three-step countdown, pause, music toggle, idle lights and localized button art.
/// </summary>
public class Play : MonoBehaviour {
	//displaying the timer countdown when the game starts
	public SpriteRenderer countDownTimerNo;
	public Sprite[] countDownTimerSprite;
	public SpriteRenderer[] lights;
	//game play script and getting current gametime
	public GamePlay gamePlayScript;
	private int gameTimeLocal = 30;
	//display score script for displaying the time in the begining of the game
	public DisplayScore displayScoreScript;
	//confirming that the game has started
	public static bool gameStart;

	//for counting the coin amount and increment on the upgradation menu
	private int coinsAmount;
	/// <summary>
	/// Holds the coin amount one decimal digit per slot, least significant digit first; only the
	/// first five slots are drawn.
	/// </summary>
	private int[] ValueOfScore = new int[10];

	//for light animation
	private int initialLightAnimationCount;

	//to activate and deactivate the power up game mode
	public SpriteRenderer powerUpPopUp;

	//to change the button image on touch
	public SpriteRenderer powerUp_easy;
	public SpriteRenderer powerUp_medium;
	public SpriteRenderer powerUp_expert;
	public SpriteRenderer powerUp_normal;
	public SpriteRenderer powerUp_advanced;
	public Sprite[] powerUpSpritesNormal;
	public Sprite[] powerUpSpritesActive;

	/// <summary>
	/// Each localized array follows the default arrays' index order, index 0 for easy, 1 for medium
	/// and 2 for expert, so every language needs at least three entries.
	/// </summary>
	public Sprite[] Ja_powerUpSpritesNormal;
	public Sprite[] Ja_powerUpSpritesActive;
	public Sprite[] Ch_powerUpSpritesNormal;
	public Sprite[] Ch_powerUpSpritesActive;
	public Sprite[] Fr_powerUpSpritesNormal;
	public Sprite[] Fr_powerUpSpritesActive;
	public Sprite[] Ge_powerUpSpritesNormal;
	public Sprite[] Ge_powerUpSpritesActive;



	//variable for powerUpTime and extra Speed by which the game progresses
	public static int powerUpTime;
	/// <summary>
	/// 0 before the power-up menu is opened, 1 for normal and 2 for advanced speed.
	/// </summary>
	public static int powerUpSpeed;
	//clip for timer audio countDown
	public AudioClip startingCountDown;

	//access BGM audio script
	public BGMAudio bgmAudioScript;


	//button images
	public SpriteRenderer backButton;
	public Sprite backButtonDownSprite;
	public Sprite backButtonUpSprite;
	public SpriteRenderer pauseButton;
	public Sprite pauseDownButton;
	public Sprite pauseUpButton;
	public SpriteRenderer playButton;
	public Sprite playDownButton;
	public Sprite playUpbButton;
	public SpriteRenderer buyMoreCoinsBanner;
	public SpriteRenderer musicButton;
	public Sprite musicOnSprite;
	public Sprite musicOffSprite;


	//for asking an option to the user i.e. yes or no
	public static bool reply;

	//pause gameover gameplay pop ups
	public SpriteRenderer pausePopUp;

	//for displaying coinAmount
	public SpriteRenderer[] coinsAmountDisplay;
	public Sprite[] coinsSprite;

	//buy pressed 
	public SpriteRenderer buyButton;
	public Sprite buyButtonDown;
	public Sprite buyButtonUp;

	public Sprite Ja_buyButtonDown;
	public Sprite Ja_buyButtonUp;
	public Sprite Ch_buyButtonDown;
	public Sprite Ch_buyButtonUp;
	public Sprite Fr_buyButtonDown;
	public Sprite Fr_buyButtonUp;
	public Sprite Ge_buyButtonDown;
	public Sprite Ge_buyButtonUp;

	public SpriteRenderer MoreCoinPopUp;
	public SpriteRenderer coin;

	/// <summary>
	/// Escape is the Android back key, so back quits the app from this screen.
	/// </summary>
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}

	}


	// Use this for initialization
	void Start () {
		// The countdown sprite stays hidden until startCountDown shows it.
		countDownTimerNo.enabled = false;
		gameStart = false;
		reply = false;
	
		//for initailly putting certain data
		if (!(PlayerPrefs.GetInt ("InitialPlay") == 1)) {
			//intial playing game flag for initalize data
			PlayerPrefs.SetInt("InitialPlay",1);	
			//to provide 150 coins to player
			PlayerPrefs.SetInt ("Coins", 150);
			//For providing initial setting of music as sound effect and background music
			PlayerPrefs.SetInt ("Music", 1);
			//For setting bag 1 as selected and purchased
			PlayerPrefs.SetInt ("BagSelected", 1);
			PlayerPrefs.SetInt ("Bag1Purchased", 1);	
		}
		
		//set Music and sound on button
		int flag = PlayerPrefs.GetInt ("Music");
		// Any value but 1, including the 0 that an unset key returns, shows the music-off sprite.
		if (flag == 1) {
			musicButton.sprite = musicOnSprite;
		} else {
			musicButton.sprite = musicOffSprite;
		}

		//called when menu are presented
		coinsAmount = PlayerPrefs.GetInt ("Coins");
		//start the idle light animation
		initialLightAnimationCount = -1;
		// initialLightAnimationCount must be -1 before this call, so the first pass skips turning
		// off a previous light.
		animateLight ();
		//for setting the gameSpeed to normal and powwerUp time counter to 1
		powerUpSpeed = 0;
		// Starts at 1, the easy cost of 10 coins, so disappearCoin always charges a known amount.
		powerUpTime = 1;
		//Check if it is not full version , we need to show ads
		if (PlayerPrefs.GetInt ("FullVersion") != 1) {
			AdMobPluginiOS.ShowBannerView();
		}
		displayScoreScript.UpdateTime (PlayerPrefs.GetInt ("PlayerScore"));
						
	}
	


	//playDown
	public void PlayDown(){
		// Ignores the press while a round runs or any popup is up, so the power-up menu cannot
		// open twice.
		if ((gameStart == true) || (GameOverPopUp.popUpAppear == true)) {
		} else {
			//powup pop up appear
			powerUpSpeed = 0;
			buyMoreCoinsBanner.renderer.enabled =false;
			GameOverPopUp.popUpAppear = true;
			iTween.MoveTo(powerUpPopUp.gameObject,new Vector3(0,5.6f,0),1.0f);
			showCoinsAmount ();
			// Clears reply once the one-second slide-in of the popup has finished.
			LeanTween.delayedCall(gameObject,1.0f,"replyDeactivate");
		}
	}

	void replyDeactivate(){
		reply = false;
	}

	void PlayDown1(){
		playButton.sprite = playDownButton;
	}

	/// <summary>
	/// Shows the digit sprites from index 2 down to 0, one per second, then starts play three
	/// seconds after the call.
	/// </summary>
	IEnumerator startCountDown() {
		//BGM for timer
		bgmAudioScript.stopAllMusic ();
		//play the countdown clip
		audio.PlayOneShot (startingCountDown);
		displayScoreScript.timerDigit1.enabled = false;
		displayScoreScript.timerDigit2.enabled = false;
		//countDownTimeNo texture spirte for timer 3 is placed
		countDownTimerNo.enabled = true;
		countDownTimerNo.sprite = countDownTimerSprite[2];

		//wait for 1 second
		yield return new WaitForSeconds (1f);
		countDownTimerNo.sprite = countDownTimerSprite [1];

		//wait for 1 second
		yield return new WaitForSeconds (1f);
		countDownTimerNo.sprite = countDownTimerSprite [0];

		//wait for 1 second
		yield return new WaitForSeconds (1f);
		countDownTimerNo.enabled = false;
	
		startGameTimer ();

	
	}

	void startGameTimer(){
		gamePlayScript.startGamePlay ();
	}

	/// <summary>
	/// Time.timeScale is set to 0 only after the 0.5 s slide, since a zero time scale would stop
	/// the popup tween partway.
	/// </summary>
	void pauseDown(){
		//active pause pop up with time scale = 0 and if gameover pop up is not active 
		if ((gameStart == true) && (GameOverPopUp.popUpAppear == false))
		{
			//activate the game pause pop up 
			GameOverPopUp.popUpAppear = true;
			iTween.MoveTo(pausePopUp.gameObject,new Vector3(0f,5.5f,0f),0.5f);
			pauseButton.sprite = pauseUpButton;
			LeanTween.delayedCall(gameObject,0.5f,"pauseTheScene");
		}
	}

	void pauseTheScene(){
		Time.timeScale = 0;
	}

	void pauseDown1(){
		if ((gameStart == true) && (GameOverPopUp.popUpAppear == false)) {
			pauseButton.sprite = pauseDownButton;
		}
	}

	public void animateLight()
	{
		print ("animate light");
		StartCoroutine (lightAnimation ());
	}

	/// <summary>
	/// Cycles through lights 0, 1, 2 every 0.4 s by starting itself again until gameStart is true,
	/// then turns off the last lit light.
	/// </summary>
	IEnumerator lightAnimation(){
		//if flag is not -1, it implies that it is not in first iteration
		if (initialLightAnimationCount != -1) {
			// At this point the index still points at the light lit on the previous pass.
			lights [initialLightAnimationCount].enabled = false;		//last animation is deactivated
		}

		//if value is 2, the last light was shown, so the count starts over
		if (initialLightAnimationCount == 2) {
			initialLightAnimationCount = -1;
		}

		// Going from 2 to -1 and then adding 1 gives 0, so the index stays within 0..2 and lights
		// needs at least three entries.
		initialLightAnimationCount = initialLightAnimationCount + 1;

		lights [initialLightAnimationCount].enabled = true;		//current presented light sprite animation

		yield return new WaitForSeconds(0.4f);		//wait for 0.4 seconds before executing next iteration

		// gameStart is read only after the wait, so a lit light can remain for up to 0.4 s after
		// play begins.
		if (gameStart == false) {
			//if the game has not started then recursively call the same function
			yield return StartCoroutine (lightAnimation ());
		} else {
			//disbale the last light sprite animation before disappearing
			lights [initialLightAnimationCount].enabled = false;
		}
	}

	/// <summary>
	/// Methods ending in 1 set the pressed sprite; the same name without the 1 handles the release.
	/// </summary>
	void PowerUp_Back1(){
		backButton.sprite = backButtonDownSprite;
	}

	//powerup back
	void PowerUp_Back(){
		//deactivte power up menu
		backButton.sprite = backButtonUpSprite;
		iTween.MoveTo (powerUpPopUp.gameObject, new Vector3 (0.0f, 14f, 0f), 1.0f);
		GameOverPopUp.popUpAppear = false;
		playButton.sprite = playUpbButton;
	}

	//power up easy mode
	void PowerUp_Easy(){
		powerUpTime = 1;
		string Language = Application.systemLanguage.ToString ();
		print ("Device language is " + Language );
		// The checks go by the Unity SystemLanguage name; any unmatched language gets the default
		// sprites.
		if (Language == "Japanese" || Language == "JP") {
			powerUp_easy.sprite = Ja_powerUpSpritesNormal [0];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_easy.sprite = Ch_powerUpSpritesNormal[0];
		} else if (Language == "German"){
			powerUp_easy.sprite = Ge_powerUpSpritesNormal[0];
		} else if (Language == "French"){
			powerUp_easy.sprite = Fr_powerUpSpritesNormal[0];
		} else {
			powerUp_easy.sprite = powerUpSpritesNormal [0];
		}
		coinsAmount = PlayerPrefs.GetInt ("Coins");
		if(coinsAmount >= 10){
			// The coins are deducted inside disappearCoin, so the price checked here must equal
			// the one subtracted there.
			LeanTween.delayedCall(gameObject,0.1f,"disappearCoin");
			iTween.MoveTo (powerUpPopUp.gameObject, new Vector3 (0.0f, 14f, 0f), 1.0f);
		} else {
			buyMoreCoinsBanner.renderer.enabled = true;
		}
	}

	//power up easy up
	void PowerUp_Easy1(){
		string Language = Application.systemLanguage.ToString ();
		print ("Device language is " + Language );
		if (Language == "Japanese" || Language == "JP") {
			powerUp_easy.sprite = Ja_powerUpSpritesActive [0];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_easy.sprite = Ch_powerUpSpritesActive[0];
		} else if (Language == "German"){
			powerUp_easy.sprite = Ge_powerUpSpritesActive[0];
		} else if (Language == "French"){
			powerUp_easy.sprite = Fr_powerUpSpritesActive[0];
		} else {
			powerUp_easy.sprite = powerUpSpritesActive [0];
		}
	}

	//power up Medium
	void PowerUp_Medium(){
		powerUpTime = 2;
		string Language = Application.systemLanguage.ToString ();
		if (Language == "Japanese" || Language == "JP") {
			powerUp_medium.sprite = Ja_powerUpSpritesNormal [1];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_medium.sprite = Ch_powerUpSpritesNormal[1];
		} else if (Language == "German"){
			powerUp_medium.sprite = Ge_powerUpSpritesNormal[1];
		} else if (Language == "French"){
			powerUp_medium.sprite = Fr_powerUpSpritesNormal[1];
		} else {
			powerUp_medium.sprite = powerUpSpritesNormal [1];
		}
		coinsAmount = PlayerPrefs.GetInt ("Coins");
		if(coinsAmount >= 20){
			iTween.MoveTo (powerUpPopUp.gameObject, new Vector3 (0.0f, 14f, 0f), 1.0f);
			LeanTween.delayedCall(gameObject,0.1f,"disappearCoin");
		} else {
			buyMoreCoinsBanner.renderer.enabled = true;
		}
	}

	//power up Medium Up
	void PowerUp_Medium1(){
		string Language = Application.systemLanguage.ToString ();
		if (Language == "Japanese" || Language == "JP") {
			powerUp_medium.sprite = Ja_powerUpSpritesActive [1];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_medium.sprite = Ch_powerUpSpritesActive[1];
		} else if (Language == "German"){
			powerUp_medium.sprite = Ge_powerUpSpritesActive[1];
		} else if (Language == "French"){
			powerUp_medium.sprite = Fr_powerUpSpritesActive[1];
		} else {
			powerUp_medium.sprite = powerUpSpritesActive [1];
		}
	}

	//power up expert
	void PowerUp_Expert(){
		powerUpTime = 3;
		string Language = Application.systemLanguage.ToString ();
		if (Language == "Japanese" || Language == "JP") {
			powerUp_expert.sprite = Ja_powerUpSpritesNormal [2];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_expert.sprite = Ch_powerUpSpritesNormal[2];
		} else if (Language == "German"){
			powerUp_expert.sprite = Ge_powerUpSpritesNormal[2];
		} else if (Language == "French"){
			powerUp_expert.sprite = Fr_powerUpSpritesNormal[2];
		} else {
			powerUp_expert.sprite = powerUpSpritesNormal [2];
		}
		coinsAmount = PlayerPrefs.GetInt ("Coins");
		if(coinsAmount >= 30){
			iTween.MoveTo (powerUpPopUp.gameObject, new Vector3 (0.0f, 14f, 0f), 1.0f);
			LeanTween.delayedCall(gameObject,0.1f,"disappearCoin");
		} else {
			buyMoreCoinsBanner.renderer.enabled = true;
		}
	}

	//power up expert Up
	void PowerUp_Expert1(){
		string Language = Application.systemLanguage.ToString ();
		if (Language == "Japanese" || Language == "JP") {
			powerUp_expert.sprite = Ja_powerUpSpritesActive [2];
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC"){
			powerUp_expert.sprite = Ch_powerUpSpritesActive[2];
		} else if (Language == "German"){
			powerUp_expert.sprite = Ge_powerUpSpritesActive[2];
		} else if (Language == "French"){
			powerUp_expert.sprite = Fr_powerUpSpritesActive[2];
		} else {
			powerUp_expert.sprite = powerUpSpritesActive [2];
		}
	}

	//power up normal
	void PowerUp_Normal(){
		//normal mode
		powerUpSpeed = 1;
		// These two buttons exist only in the default art, and index 3 is normal while 4 is
		// advanced.
		powerUp_normal.sprite = powerUpSpritesActive [3];
		powerUp_advanced.sprite = powerUpSpritesNormal [4];
	}

	//power up advanced
	void PowerUp_Advanced(){
		//advanced mode serving the bags faster
		powerUpSpeed = 2;
		powerUp_normal.sprite = powerUpSpritesNormal [3];
		powerUp_advanced.sprite = powerUpSpritesActive [4];
	}

	/// <summary>
	/// Splits n into decimal digits, least significant first; for example 150 gives 0, 5, 1. For n
	/// &lt;= 0 it writes nothing.
	/// </summary>
	void packDown(int n){
		int count=0;
		for (; n>0; n/=10)
		{
			ValueOfScore[count] = n % 10;
			count++;
		}
	}

	//for showing the coinAmount in buy power ups pop up
	void showCoinsAmount(){
		// Upper slots are zeroed first, so a smaller amount shows leading zeros instead of
		// leftover digits. Amounts above 99999 would overrun the digit array.
		ValueOfScore [0] = 0;
		ValueOfScore [1] = 0;
		ValueOfScore [2] = 0;
		ValueOfScore [3] = 0;
		ValueOfScore [4] = 0;
		coinsAmount = PlayerPrefs.GetInt ("Coins");
		packDown (coinsAmount);
		coinsAmountDisplay [0].sprite = coinsSprite [ValueOfScore[0]];
		coinsAmountDisplay [1].sprite = coinsSprite [ValueOfScore[1]];
		coinsAmountDisplay [2].sprite = coinsSprite [ValueOfScore[2]];
		coinsAmountDisplay [3].sprite = coinsSprite [ValueOfScore[3]];
		coinsAmountDisplay [4].sprite = coinsSprite [ValueOfScore[4]];
	}

	//buy button is up
	void BuyButtonPressed(){

		string Language = Application.systemLanguage.ToString ();
		if (Language == "Japanese" || Language == "JP") {
			buyButton.sprite = Ja_buyButtonUp;		
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC") {
			buyButton.sprite = Ch_buyButtonUp;
		} else if (Language == "German") {
			buyButton.sprite = Ge_buyButtonUp;
		} else if (Language == "French") {
			buyButton.sprite = Fr_buyButtonUp;
		} else {
			buyButton.sprite = buyButtonUp;
		}
		//hide the power up pop up and show the more coins pop up
		iTween.MoveTo (powerUpPopUp.gameObject, new Vector3 (0.0f, 14f, 0f), 1.0f);
		iTween.MoveTo (MoreCoinPopUp.gameObject, new Vector3 (0.0f, 5.8f, 0f), 1.0f);
	
	}

	//buy button press
	void BuyButtonPressed1(){
		string Language = Application.systemLanguage.ToString ();
		print ("Device language is " + Language );
		if (Language == "Japanese" || Language == "JP") {
			buyButton.sprite = Ja_buyButtonDown;		
		} else if (Language == "Chinese" || Language == "SC" || Language == "TraditionalChinese" || Language =="TC") {
			buyButton.sprite = Ch_buyButtonDown;
		} else if (Language == "German") {
			buyButton.sprite = Ge_buyButtonDown;
		} else if (Language == "French") {
			buyButton.sprite = Fr_buyButtonDown;
		} else {
			buyButton.sprite = buyButtonDown;
		}
	}

	/// <summary>
	/// Turning music on during a round keeps the BGM stopped; only the menu resumes the title
	/// music.
	/// </summary>
	void musicButtonPressed(){
		int flag = PlayerPrefs.GetInt ("Music");
		if (flag == 1) {		
			bgmAudioScript.stopAllMusic();
			musicButton.sprite = musicOffSprite;
			PlayerPrefs.SetInt ("Music", 0);
		} else {
			musicButton.sprite = musicOnSprite;
			PlayerPrefs.SetInt ("Music", 1);
			if (gameStart == true) {
				bgmAudioScript.stopAllMusic();
			} else {
				bgmAudioScript.playTitleBGM();
			}
		}
	}

	void AnimateTheCoin(){
		coin.enabled = true;
		coin.transform.localPosition = new Vector3 (-0.884895f, 2.558893f, 0);
		coin.transform.localScale = new Vector3(1f,1f,1f);
		iTween.MoveTo (coin.gameObject,new Vector3(0.04479244f, 3.322924f, 0),1);
		iTween.ScaleTo (coin.gameObject, iTween.Hash ("scale", new Vector3 (0f, 0f, 0f), "delay", 0.8f, "time", 1f));
		// Waits 1.8 s, the 0.8 s delay plus the 1 s shrink, before the round begins.
		LeanTween.delayedCall(gameObject,1.8f,"disappearCoin");
	}

	/// <summary>
	/// Ends the menu state and resets round counters before the countdown. The charge depends on
	/// powerUpTime: 1 costs 10, 2 costs 20 and 3 costs 30.
	/// </summary>
	void disappearCoin(){
		coin.enabled = false;
		GameOverPopUp.popUpAppear = false;
		//pressed play 
		gameTimeLocal = 30;
		Score.punchCount = 0;
		GamePlay.timerCount = 30;
		// Every round gets 30 seconds here, whichever power-up was picked.
		gamePlayScript.GameTime = gameTimeLocal;
		gameStart = true;
		//if easy power up is selected , subtract 10 coins	
		if (powerUpTime == 1) {
			coinsAmount = coinsAmount - 10;
		} else if (powerUpTime == 2){
			//if medium is selected , subtract 20 coins
			coinsAmount = coinsAmount - 20;
		} else if (powerUpTime == 3) {
			//if expert is selected , subtract 30 coins
			coinsAmount = coinsAmount - 30;
		} 
		// Saves the reduced amount right away, so coins are spent even if the round is quit.
		PlayerPrefs.SetInt ("Coins", coinsAmount);	
		StartCoroutine (startCountDown ());

	}
}
