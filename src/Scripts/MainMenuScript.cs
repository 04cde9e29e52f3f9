/*
 * Shows the mode list at start only when the changeMode preference is "yes", then resets it to
 * "no"; choosing a mode stores it as MyMode and opens the tutorial scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuScript : MonoBehaviour {

	GameObject modes;

	// Use this for initialization
	void Start () {
		modes = GameObject.Find("Modes");
		modes.SetActive(PlayerPrefs.GetString("changeMode","no") == "yes");
		PlayerPrefs.SetString("changeMode","no");
	}

	public void playWasClicked(){
		modes.SetActive(true);
	}

	public void modeWasClicked(string modeIn){
		PlayerPrefs.SetString("MyMode", modeIn);
		ChangeToScene("tutorial");
	}

	public void ChangeToScene (string sceneToChangeTo){
		SceneManager.LoadScene(sceneToChangeTo);
	}

}
