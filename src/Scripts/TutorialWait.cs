/*
 * Saves the player's yes or no answer about needing the tutorial to PlayerPrefs under
 * tutorialNeed, then loads the gameplay scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialWait : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Any other string, including a different case, matches neither branch, so nothing is saved
	/// and no scene loads.
	/// </summary>
	public void reply(string replyin){
		switch(replyin){
			case "yes":
				PlayerPrefs.SetString("tutorialNeed", "yes");
				ChangeToScene("gameplay");
				break;
			case "no":
				PlayerPrefs.SetString("tutorialNeed","no");
				ChangeToScene("gameplay");
				break;
		}
	}

	public void ChangeToScene (string sceneToChangeTo){
		SceneManager.LoadScene(sceneToChangeTo);
	}

}
