using UnityEngine;

/// <summary>
/// Counts correct and wrong punches, along with the streak of correct hits in a row.
/// </summary>
public class Score : MonoBehaviour {
	public static int punchCount;
	public static int wrongPunchCount;
	//display script 
	public DisplayScore displayScript;
	//playerBag parent object included
	public Transform[] bag;
	//for bonus count 
	public static int bonusCount;
	//smilys to show on tap on bag
	public SpriteRenderer smily;
	public SpriteRenderer badSmily;
	//correct
	public AudioClip correctPunchSound;
	public AudioClip wrongPunchSound;	
	// Use this for initialization
	void Start () {
		//initially zero
		bonusCount = 0;
		punchCount = 0;
		wrongPunchCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//player0 click
	void punchBag1(){
		//when the game isn't started , all bags will be punched
		//when game will started bag will be puched for bonus count
		animateTheBag (0);
	}

	void punchBag2(){
		//same as above
		animateTheBag (1);
	}

	void punchBag3(){
		//same as above
		animateTheBag (2);
	}

	//all the punch bag position and sounds animation is done here
	void animateTheBag(int val){
		// Every tap shakes the bag; only the score effects depend on game state.
		iTween.PunchPosition (bag[val].gameObject, iTween.Hash ("z", 1, "time", 0.7));
		//if the game hasn't start and user clicked bag , clicked bag should be punched
		if (Play.gameStart == false) {
			//audio when it is presesd 
			audio.PlayOneShot(correctPunchSound);
		} else if((GamePlay.randomNumber == val) && (GamePlay.lightOn == true)){
			//if the randonNumber is equal to the bag number touched and light is on
			GamePlay.lightOn = false;
			 //audio for correct pressed
			audio.PlayOneShot(correctPunchSound);
			
			// Requires the lit bag to match the index tapped. Clearing lightOn lets each light
			// score only once.
			badSmily.enabled = false;
			//punchCount
			punchCount = punchCount + 1;
			//bonus
			bonusCount = bonusCount + 1;
			displayScript.UpdateScore(punchCount);
		} else {
			//if the randonNumber is not equal to the bag number touched or light is off
			GamePlay.lightOn = false;
			//audio for wrong pressed
			audio.PlayOneShot(wrongPunchSound);
			smily.enabled = false;
			// Any miss or tap on an unlit bag resets the bonus streak to zero.
			bonusCount = 0;
			wrongPunchCount = wrongPunchCount + 1;
			displayScript.UpdateScore(punchCount);
		}
	}


}
