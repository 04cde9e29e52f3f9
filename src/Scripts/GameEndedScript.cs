/*
 * Shows the end-of-game screen. Start looks up the UI text objects by name and shows the remaining
 * play count. It then reads the finished mode and tap count from PlayerPrefs and builds the
 * summary. buildMessage picks the stored personal best for that mode and a mode-specific
 * encouragement line, then writes the last score, the best score and the message into the found
 * Text objects. The button handlers only load other scenes, set a flag for the menu scene, or
 * quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class GameEndedScript : MonoBehaviour {

	GameObject playsRemaining;
	GameObject message;
	GameObject CurrentTapCountMessage;
	GameObject PersonalBestCountMessage;
	/// <summary>
	/// Best score for the finished mode, filled by buildMessage; it keeps its default of 0 if the
	/// mode matches no case.
	/// </summary>
	private int bestTap;
	string userNAME;
	string displayMessage;
	string mode;
	int correctTaps;
	/// <summary>
	/// Set only by the Kid case, and switches both score labels to time formatting instead of
	/// counts.
	/// </summary>
	bool kidModeBool;


	// Use this for initialization
	void Start () {
		// The later GetComponent calls run directly on these objects, so each name must exist in
		// the scene.
		CurrentTapCountMessage = GameObject.Find("Last Play");
		PersonalBestCountMessage = GameObject.Find("Personal Best");
		message = GameObject.Find("Message");
		userNAME = PlayerPrefs.GetString("userNAME","unknown");
		playsRemaining = GameObject.Find("PlaysRemaining");
		// Falls back to 6 when no count has been saved yet.
		playsRemaining.GetComponent<Text>().text = "Plays Remaining: " + PlayerPrefs.GetInt("PlaysRemaining",6);

		// Order matters: getTheEndingStat must fill mode and correctTaps before buildMessage reads
		// them. Both run after the Find calls because buildMessage writes into those objects.
		getTheEndingStat();
		buildMessage();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void changeModeWasClicked(){
		// Leaves a marker in PlayerPrefs for the menu scene before loading it; mainMenuWasClicked
		// loads the same scene without the marker.
		PlayerPrefs.SetString("changeMode","yes");
		SceneManager.LoadScene("_scene_1");
	}

	public void quitAppWasClicked(){
		Application.Quit();
	}

	public void getPlaysWasClicked(){
		SceneManager.LoadScene ("_get_plays");
	}

	public void playAgainWasClicked(){
		SceneManager.LoadScene ("gameplay");
	}

	public void mainMenuWasClicked(){
		SceneManager.LoadScene ("_scene_1");
	}

	public void getTheEndingStat(){
		// Falls back to Easy mode and 0 taps when nothing was stored.
		mode = PlayerPrefs.GetString("MyMode", "Easy");
		correctTaps = PlayerPrefs.GetInt("finishedTaps",0);
	}

	public void buildMessage(){
		displayMessage = string.Empty;
		// Each case reads that mode's own high-score key and compares correctTaps to a threshold:
		// more than 10 for most modes, more than 20 for Marathon and Static, and more than 6 for
		// Unreal. For example, 11 taps on Easy gives the praise line and 10 gives the retry line.
		// A mode that matches no case leaves the message empty.
		switch(mode){
			case "Very Easy":
				bestTap = PlayerPrefs.GetInt("HighScoreVeryEasy", 0);
				if (correctTaps > 10){
					displayMessage = "Great Job! " + correctTaps + " taps is really something! Consider changing modes for another challenge!";
				}else{
					displayMessage = "Keep Trying, you will get the hang of it!";
				}
	
				break;
			case "Easy":
				bestTap = PlayerPrefs.GetInt("HighScoreEasy", 0);
				if (correctTaps > 10){
					displayMessage = "Now you are getting the hang of it!";
				}else{
					displayMessage = "You got this, try again!";
				}
				break;
			case "Normal":
				bestTap = PlayerPrefs.GetInt("HighScoreNormal", 0);
				if (correctTaps > 10){
					displayMessage = "Whoa! " + correctTaps + " on Normal mode is really challenging!";
				}else{
					displayMessage = "Remember this mode changes target numbers every 10 successful taps!";
				}
				break;
			case "Hard":
				bestTap = PlayerPrefs.GetInt("HighScoreHard", 0);
				if (correctTaps > 10){
					displayMessage = "Not many people can do " + correctTaps + " in this mode! You are skilled!";
				}else{
					displayMessage = "Remember this mode changes target numbers every 10 successful taps!";
				}
				break;
			case "Very Hard":
				bestTap = PlayerPrefs.GetInt("HighScoreVeryHard", 0);
				if (correctTaps > 10){
					displayMessage = "What?? " + correctTaps + "? Wow, you may want to consider becoming a Rocket Scientist";
				}else{
					displayMessage = "It is understandable, try again!!";
				}
				break;
			case "Bonkers":
				bestTap = PlayerPrefs.GetInt("HighScoreBonkers", 0);
				if(correctTaps > 10){
					displayMessage = "Super Duper Focused!";
				}else{
					displayMessage = "Remember 3 strikes and you are out, target number changes every iteration on play grid!";
				}
				break;
			case "Marathon":
				bestTap = PlayerPrefs.GetInt("HighScoreMarathon", 0);
				if(correctTaps > 20){
					displayMessage = "Wow, that takes dedication!";
				}else{
					displayMessage = "Remember this mode changes targets and speeds up .25s every 10 successful taps!";
				}
				break;
			case "Static":
				bestTap = PlayerPrefs.GetInt("HighScoreStatic", 0);
				if(correctTaps > 20){
					displayMessage = "Rolling Rolling Rolling!!";
				}else{
					displayMessage = "You are getting better! keep trying!";
				}
				break;
			case "Unreal":
				bestTap = PlayerPrefs.GetInt("HighScoreUnreal",0);
				if(correctTaps > 6){
					displayMessage = "Way to deliver! Unreal Skill";
				}else{
					displayMessage = "This is a tough mode, no strikes!";
				}
				break;
			case "Kid":
				kidModeBool = true;
				bestTap = PlayerPrefs.GetInt("HighScoreKid",0);
				// Kid has no threshold; the tap count is passed through
				// ButtonZoneFromGamePlay.getTime and shown as text.
				displayMessage = "Wow! " + ButtonZoneFromGamePlay.getTime(correctTaps) + " is great! Two thumbs up!";
				break;
			case "Sporadic":
				bestTap = PlayerPrefs.GetInt("HighScoreSporadic", 0);
				if(correctTaps > 10){
					displayMessage = "Not bad my friend! your Reaction game is on point!";
				}else{
					displayMessage = "Tough mode indeed, remember to listen for the audible ques of the target change.";
				}
				break;
			case "# & Color":
				bestTap = PlayerPrefs.GetInt("HighScoreNumAndColor", 0);
				if(correctTaps > 10){
					displayMessage = "Wowzers, that was great!!";
				}else{
					displayMessage = "This is a tough mode, remember to match color and number of target!";
				}
				break;
		}

		// In Kid mode both values go through the same time formatter; other modes show raw counts.
		if(kidModeBool){
			CurrentTapCountMessage.GetComponent<Text>().text = "Last Time: " + ButtonZoneFromGamePlay.getTime(correctTaps);
			PersonalBestCountMessage.GetComponent<Text>().text = "Best Time: " + ButtonZoneFromGamePlay.getTime(bestTap);
		}else{
			CurrentTapCountMessage.GetComponent<Text>().text = "Correct Taps: " + correctTaps;
			PersonalBestCountMessage.GetComponent<Text>().text = "Personal Best: " + bestTap;
		}

		message.GetComponent<Text>().text = displayMessage;
	}

}
