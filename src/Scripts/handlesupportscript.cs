/*
 * Plays a support-screen track that fades in. Awake starts the track at a low volume, and
 * FixedUpdate raises it by 0.0009 per physics step until it reaches 0.25. From -0.05 that is about
 * 334 steps, roughly 6.7 s at a 0.02 s fixed step. The remaining handlers load the home scene or
 * open external pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class handlesupportscript : MonoBehaviour {

	private AudioSource mainAudio;
	private GameObject mainAudioGO;
	private float volumeControl = -.05f;
	// Use this for initialization
	public void Awake () {
		mainAudioGO = GameObject.Find("_audio2");
		mainAudio = mainAudioGO.GetComponent<AudioSource>();
		mainAudio.volume = volumeControl;
		mainAudio.Play();
	}

	public void goHome(){
		SceneManager.LoadScene ("_scene_1");
	}
	
	// Update is called once per frame
	public void FixedUpdate () {
		if(volumeControl < .25f){
			Debug.Log("Sam yo here volume control LOL " + volumeControl);
			volumeControl += .0009f;
			mainAudio.volume = volumeControl;
		}else{
			Debug.Log("Sam yo here volume control LOL2 " + volumeControl);
		}
	}

	public void moreAppsByTeldevik(){
		Application.OpenURL("http://play.google.com/store/apps/developer?id=TeldeVik");
	}

	public void musicBySouthman(){
		Application.OpenURL("http://www.musicstudio.example");
	}

}
