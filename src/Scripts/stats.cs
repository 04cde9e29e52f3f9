/*
 * Shows the stored personal best for each mode, and on request a server leaderboard panel. Start
 * reads every high-score key once, colors each label randomly and fills the labels. Opening the
 * leaderboard swaps the two canvases and fills a mode list. A dropdown choice is mapped through
 * that list to a server key, entries are fetched into static lists, and a static flag is set.
 * Update sees the flag, builds one prefab row per name, and tracks the rows so the next choice
 * destroys them first. Sync posts the local bests to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class stats : MonoBehaviour {

	GameObject canvas1;
	GameObject canvas2;
	GameObject teasy;
	GameObject tveasy;
	GameObject tnormal;
	GameObject thard;
	GameObject tvhard;
	GameObject tbonkers;
	GameObject tsporadic;
	GameObject tstatic;
	GameObject tunreal;
	GameObject tnumandcolor;
	GameObject tkid;
	GameObject tmarathon;
	public Dropdown dropdown;
	GameObject usernametext;
	GameObject et;
	GameObject verifybtn;
	GameObject syncbtn;
	GameObject textInScroller;
	InputField inputField;
	string username;
	public Transform content;
	int menuIndex;
	string[] dropList;
	/// <summary>
	/// Static so the static row builders can read what updateLBtest fills. Both lists share
	/// indexes: entry i of usernameList belongs with entry i of numTapsList.
	/// </summary>
	static List<int> numTapsList;
	static List<string> usernameList;
	string indropdown = string.Empty;
	/// <summary>
	/// Row template loaded from Resources in Start; every row builder instantiates it.
	/// </summary>
	public static GameObject prefab;
	/// <summary>
	/// Holds rows created by updateLBtest3 so destroyAllprefabs can remove them before another mode
	/// is shown.
	/// </summary>
	static List<GameObject> goList;
	/// <summary>
	/// Set by updateLBtest after the lists are filled and cleared by Update once the rows are
	/// built, so each fetch leads to one rebuild.
	/// </summary>
	public static bool loaded;
	string easy,veryeasy,normal,hard,veryhard,staticstring,bonkers,numandcolor,unreal,kid,sporadic,marathon;

	// Use this for initialization
	void Start () {
		username = PlayerPrefs.GetString("userNAME","unknown");
		prefab = Resources.Load ("extras/Panel") as GameObject;
		numTapsList = new List<int>();
		usernameList = new List<string>();
		goList = new List<GameObject>();
		canvas1 = GameObject.Find ("Canvas");
		// Found before being deactivated, because GameObject.Find does not return inactive
		// objects.
		canvas2 = GameObject.Find("leaderboards");
		canvas2.SetActive (false);
		teasy = GameObject.Find("teasy");
		tveasy = GameObject.Find("tveasy");
		tnormal = GameObject.Find("tnormal");
		thard = GameObject.Find("thard");
		tvhard = GameObject.Find("tvhard");
		tbonkers = GameObject.Find("tbonkers");
		tsporadic = GameObject.Find("tsporadic");
		tstatic = GameObject.Find("tstatic");
		tunreal = GameObject.Find("tunreal");
		tnumandcolor = GameObject.Find("tnumandcolor");
		tkid = GameObject.Find("tkid");
		tmarathon = GameObject.Find("tmarathon");
		syncbtn = GameObject.Find("sync");
		verifybtn = GameObject.Find("verify");

		// Scores become strings once here for updateTexts. The kid score goes through the time
		// formatter rather than being shown as a count.
		easy = "" + PlayerPrefs.GetInt("HighScoreEasy", 0);
		veryeasy = "" + PlayerPrefs.GetInt("HighScoreVeryEasy", 0);
		normal = "" + PlayerPrefs.GetInt("HighScoreNormal", 0);
		hard = "" + PlayerPrefs.GetInt("HighScoreHard", 0);
		veryhard = "" + PlayerPrefs.GetInt("HighScoreVeryHard", 0);
		staticstring = "" + PlayerPrefs.GetInt("HighScoreStatic", 0);
		bonkers = "" + PlayerPrefs.GetInt("HighScoreBonkers", 0);
		numandcolor = "" + PlayerPrefs.GetInt("HighScoreNumAndColor", 0);
		unreal = "" + PlayerPrefs.GetInt("HighScoreUnreal", 0);
		kid = ButtonZoneFromGamePlay.getTime(PlayerPrefs.GetInt("HighScoreKid", 0));
		sporadic = "" + PlayerPrefs.GetInt("HighScoreSporadic", 0);
		marathon = "" + PlayerPrefs.GetInt("HighScoreMarathon", 0);

		// Hue is random across the full range, saturation is fixed at 1 and value falls between
		// 0.9 and 1, so each label gets a bright, fully saturated color.
		teasy.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tveasy.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tnormal.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		thard.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tvhard.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tmarathon.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tstatic.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tunreal.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tkid.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tbonkers.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tnumandcolor.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);
		tsporadic.GetComponent<Text>().color = UnityEngine.Random.ColorHSV(0f,1f,1f,1f,.9f,1f);

		updateTexts();

	}

	// Update is called once per frame
	void Update () {
		// Rows are built here, on a frame after the fetch has flagged them, rather than inside
		// updateLBtest.
		if(loaded){
			updateLBtest3();
			loaded = false;
		}
	}

	public void updateTexts(){
		teasy.GetComponent<Text>().text = "Easy: " + easy + " taps";
		tveasy.GetComponent<Text>().text = "Very Easy: " + veryeasy + " taps";
		tnormal.GetComponent<Text>().text = "Normal: " + normal + " taps";
		thard.GetComponent<Text>().text = "Hard: " + hard + " taps";
		tvhard.GetComponent<Text>().text = "Very Hard: " + veryhard + " taps";
		tmarathon.GetComponent<Text>().text = "Marathon: " + marathon + " taps";
		tstatic.GetComponent<Text>().text = "Static: " + staticstring + " taps";
		tunreal.GetComponent<Text>().text = "Unreal: " + unreal + " taps";
		// The kid value is already a time string, so it gets no "taps" suffix.
		tkid.GetComponent<Text>().text = "kid: " + kid;
		tsporadic.GetComponent<Text>().text = "Sporadic: " + sporadic + " taps";
		tbonkers.GetComponent<Text>().text = "bonkers: " + bonkers + " taps";
		tnumandcolor.GetComponent<Text>().text = "# & color: " + numandcolor + " taps";
	}

	public void HomeWasClicked(){
		SceneManager.LoadScene ("_scene_1");
	}
	
	public void DropdownValueChanged (Dropdown change){

	}

	public void Leaderboardswasclicked(){
		// Twelve slots matching the dropdown options. dropChange indexes into this array, so it
		// must be allocated and filled here before any dropdown change.
		dropList = new string[12];
		initDropList();
		Debug.Log("SAM lb clicked");
		canvas1.SetActive(false);
		canvas2.SetActive(true);
		// Looked up only after canvas2 is active, since Find skips inactive objects; the same
		// applies to the input field below.
		usernametext = GameObject.Find("changeText");
		initUserStatus();
		et = GameObject.Find("InputField");
		inputField = et.GetComponent<InputField>();

		Debug.Log("SAM panels changed");


		Debug.Log("SAM drop initialized");

		Debug.Log("SAM look");

		Debug.Log("SAM stringdrop good");

	}

	public void Backwasclicked(){
		canvas1.SetActive(true);
		canvas2.SetActive(false);
	}

	public void verifyWasClicked(){
		string temp = inputField.text;
		// The typed name is saved first so that initUserStatus reads it back when refreshing the
		// greeting.
		PlayerPrefs.SetString("userNAME",temp);
		checkNamesAgainstDB(temp);
	}

	public void syncWasClicked(){
		Debug.Log("SAM sync clicked");
		string userNAME = PlayerPrefs.GetString("userNAME","unknown");
		inputAllOldScores(userNAME);
	}

	public void checkNamesAgainstDB(string name){
		initUserStatus();
	}

	public void initUserStatus(){
		var tempuser = PlayerPrefs.GetString("userNAME","unknown");
		// The fallback value "unknown" means no name has been saved, so the label prompts the user
		// to create one.
		switch (tempuser){
			case "unknown":
				usernametext.GetComponent<Text>().text = "Create Username";
				break;
			default:
				usernametext.GetComponent<Text>().text = "Welcom back " + tempuser;
				break;
		}

	}

	public void inputAllOldScores(string userNAME){
		
		// Each mode's local best is sent under its leaderboard key, which is spelled differently
		// from the PlayerPrefs key. Eleven modes are sent; kid is not among them.
		LeaderboardServer.Post("veryEasy", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreVeryEasy", 0)).ToDictionary());
		LeaderboardServer.Post("easy", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreEasy", 0)).ToDictionary());
		LeaderboardServer.Post("normal", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreNormal", 0)).ToDictionary());
		LeaderboardServer.Post("hard", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreHard", 0)).ToDictionary());
		LeaderboardServer.Post("veryHard", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreVeryHard", 0)).ToDictionary());
		LeaderboardServer.Post("marathon", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreMarathon", 0)).ToDictionary());
		LeaderboardServer.Post("sporadic", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreSporadic", 0)).ToDictionary());
		LeaderboardServer.Post("static", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreStatic", 0)).ToDictionary());
		LeaderboardServer.Post("bonkers", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreBonkers", 0)).ToDictionary());
		LeaderboardServer.Post("numAndColor", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreNumAndColor", 0)).ToDictionary());
		LeaderboardServer.Post("unreal", new Entry(userNAME, PlayerPrefs.GetInt("HighScoreUnreal", 0)).ToDictionary());

	}




	public void updateLB(string indropdownnow){
		numTapsList.Clear();
		usernameList.Clear();
	
		try{


		var listCount = numTapsList.Count;
		for (int i = 0; i < listCount; i++){
			var content = GameObject.Find("Content").transform;
			var temp = Instantiate(prefab);
			temp.GetComponentInChildren<Text>().text = usernameList[i];
			temp.transform.SetParent(content);
			temp.transform.localScale = new Vector3(1f,1f,1f);
		}

		}catch(Exception){

		}
 


	}

	public void updateLBtest(string modeIn){
		

			Debug.Log("SAM update called");
			numTapsList.Clear();
			usernameList.Clear();
			Debug.Log("SAM helper001");
			// Each entry's Key is appended as a name and its Value as a tap count, in the order
			// Get yields them.
			foreach (var entry in LeaderboardServer.Get(modeIn)){
				usernameList.Add(entry.Key);
				numTapsList.Add(entry.Value);
			}
		    loaded = true;

	}

	public static void updateLBtest2(){
		Debug.Log("SAM lbtest2 clicked");
		
		// Builds 25 rows labeled only by their index; they are not recorded in goList.
		for (int i = 0; i < 25; i++){
			var content = GameObject.Find("Content").transform;
			var temp = Instantiate(prefab);
			Debug.Log("SAM helper001");
			var temp1 = temp.GetComponentInChildren<Text>();
			Debug.Log("SAM helper002");
			temp1.text = "SAM " + i;
			Debug.Log("SAM helper003");
			temp.transform.SetParent(content);
			Debug.Log("SAM helper004");
			temp.transform.localScale = new Vector3(1f,1f,1f);
		}
	}

	public static void updateLBtest3(){
		Debug.Log("SAM test3 called");
			Debug.Log("SAM helper003");
		var count = numTapsList.Count;
		Debug.Log("SAM size " + count);
		Debug.Log("SAM LETS GO");
		for (int i = 0; i < count; i++){
			// Each row is parented under the object named Content. Its local scale is then reset
			// to 1, because SetParent keeps world scale and can change local scale.
			var content = GameObject.Find("Content").transform;
			var temp = Instantiate(prefab);
			temp.GetComponentInChildren<Text>().text = usernameList[i];
			temp.transform.SetParent(content);
			temp.transform.localScale = new Vector3(1f,1f,1f);
			// Recorded so destroyAllprefabs can remove this row on the next dropdown change.
			goList.Add(temp);
		}
	}

	public static void destroyAllprefabs(){
		int listCount = goList.Count;
		// Destroys every tracked row, then clears the list so the next fill starts empty.
		for (int i = 0; i < listCount; i++){
			Destroy(goList[i]);
		}
		goList.Clear();
	}

	public void dropChange(){
		numTapsList.Clear();
		usernameList.Clear();

		// Index 0 maps to the noData placeholder and triggers nothing. For example, value 3 maps
		// to "normal", which clears the old rows and fetches that board.
		var tempValue = dropdown.value;
		Debug.Log("SAMchangeddrop" + tempValue);
		if (tempValue != 0){
			destroyAllprefabs();
			Debug.Log("SAMyo" + indropdown);
			updateLBtest(dropList[tempValue]);
		}
	}

	public void initDropList(){
		// The order must match the dropdown's option order, because dropChange uses the selected
		// index directly.
		dropList[0] = "noData";
		dropList[1] = "veryEasy";
		dropList[2] = "easy";
		dropList[3] = "normal";
		dropList[4] = "hard";
		dropList[5] = "veryHard";
		dropList[6] = "static";
		dropList[7] = "marathon";
		dropList[8] = "bonkers";
		dropList[9] = "numAndColor";
		dropList[10] = "unreal";
		dropList[11] = "sporadic";

	}
}
