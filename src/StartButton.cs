/*
 * Handles the main menu's Play, Rate and Sound buttons, chosen by object name. Sound reads and
 * toggles the saved "Sound" preference, where 0 means on, and pauses or mutes the AudioListener to
 * match. Play runs the exit animations, then after a short delay switches to the store: it sets
 * current_level to 1 and hands the camera to CameraMov. Escape on the menu saves data and quits.
 */
using UnityEngine;
using System.Collections;

public class StartButton : MonoBehaviour {
	public UISprite sound_sprite;
	public Animation[] anim;
	// Use this for initialization
	void Start () {
		if(gameObject.name.Contains("Sound")){
			// Applies the saved setting at startup; a missing key gives 0, so sound starts on.
			if(PlayerPrefs.GetInt("Sound",0)==0){
				sound_sprite.spriteName="Sound On";
				sound_sprite.color = new Color(0f,255f,0f);
				AudioListener.pause = false;
				AudioListener.volume = 1;
			}else {
				sound_sprite.spriteName="Sound Off";
				sound_sprite.color = new Color(255f,0f,0f);
				AudioListener.pause = true;
				AudioListener.volume = 0;
			}
		}
	
	}
	void Update(){

		if(gameObject.name.Contains("Play")){
			// Quits only while current_level is 0, so pressing Escape in the store or race does
			// nothing here.
			if(Input.GetKeyDown(KeyCode.Escape) && GameManager.current_level == 0 ){
				GameObject.Find("GameManager").GetComponent<GameManager>().SaveData();
				Application.Quit();

			}
		}
	}

	void OnClick(){
		if(gameObject.name.Contains("Play")){
			// anim must hold five Animation components, in the order play, rate, sound, sign-in
			// and title.
			anim[0].clip = anim[0].GetClip("PlayBackAnimation");
			anim[0].Play();
			anim[1].clip = anim[1].GetClip("RateBackAnimation");
			anim[1].Play();
			anim[2].clip = anim[2].GetClip("SoundBackAnimation");
			anim[2].Play();
			anim[3].clip = anim[3].GetClip("SignInBackAnim");
			anim[3].Play();
			anim[4].clip = anim[4].GetClip("TitleEndAnim");
			anim[4].Play();
			StartCoroutine(Play_StartStore());
		}
		if(gameObject.name.Contains("Rate")){
			// Opens the app's store page through the market URI scheme.
			Application.OpenURL("market://details?id=com.example.app");
		}
		if(gameObject.name.Contains("Sound")){
			if(PlayerPrefs.GetInt("Sound",0)==0){
				sound_sprite.spriteName="Sound Off";
				sound_sprite.color = new Color(255f,0f,0f);
				PlayerPrefs.SetInt("Sound",1);
				AudioListener.pause = true;
				AudioListener.volume = 0;
			}else {
				sound_sprite.spriteName="Sound On";
				sound_sprite.color = new Color(0f,255f,0f);
				PlayerPrefs.SetInt("Sound",0);
				AudioListener.pause = false;
				AudioListener.volume = 1;
			}
		}
	}

	IEnumerator Play_StartStore(){
		// The 0.6 second wait lets the exit animations play before the store opens.
		yield return new WaitForSeconds(0.6f);
		GameManager.current_level = 1;
		GameObject.Find("GameManager").GetComponent<GameManager>().StartStore();
		Camera.main.GetComponent<CameraMov>().enabled = true;
		Camera.main.GetComponent<CameraAdjust>().enabled = false;
		Camera.main.GetComponent<Check>().ShowMyAd();

	}
}
