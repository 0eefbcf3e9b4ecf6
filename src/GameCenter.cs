using UnityEngine;

public class GameCenter : MonoBehaviour {

	public SpriteRenderer gameCenterButton;
	public Sprite gameCenterDown;
	public Sprite gameCenterNormal;

	// Use this for initialization
	void Start () {
		Authenticate ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Authentication
	public void Authenticate() {
		// Runs at Start so the user is signed in before any score is reported.
		Social.localUser.Authenticate(ConfirmAuthenticated);
	}

	//Checking whether authentication process is success or not
	void ConfirmAuthenticated(bool success) {
		if (success) {
		}
	}

	//Reporting Score to GameCenter
	public void ReportScore(string leaderboardId, long score) {
		Social.ReportScore(score, leaderboardId, confirmScoreSubmitted);
	}

	//Confirming that score has been submitted
	void confirmScoreSubmitted(bool success) {
		// Prints the same text whether or not the report succeeded.
		print ("success");
	}

	//Submitting Score
	public void submitScore() {
		print ("clicked");
		// Reports the stored best score, not the last game, to the "Score" leaderboard.
		ReportScore ("Score", PlayerPrefs.GetInt ("PlayerScore"));
	}

	//Showing LeaderBoard
	void showLeaderBoard() {
		// showLeaderBoard1 sets the pressed sprite. This restores the normal one before the UI
		// opens.
		gameCenterButton.sprite = gameCenterNormal;
		Social.ShowLeaderboardUI ();
	}

	void showLeaderBoard1() {
		gameCenterButton.sprite = gameCenterDown;
	}

}
