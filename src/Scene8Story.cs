/*
 * Runs story page 8. After one second it shows the subtitle for the current language, or in REC
 * mode asks the camera object to play clip 8. From 21 seconds on it either loads scene_9 (AUTO) or
 * plays the page arrow animation (TOUCH).
 */
using UnityEngine;

public class Scene8Story : MonoBehaviour {
	public Transform Subtitle8Default;
	public Transform Subtitle8English;
	public Transform Subtitle8Japanese;
	
	// Use this for initialization
	void Start () {
		aStep=0;
		SceneState.sceneNum=8;
		sayText.sText=8;
		audioPlayScript=GameObject.Find("Main Camera222");
	}
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	// Update is called once per frame
	void Update () {
		// The timer stops at 27, which is above the 21-second threshold, so the page-end branch
		// below runs every frame once it is reached.
		if(aTimer<27){
			aTimer+=Time.deltaTime;
		}
		// Changing aStep from 0 to 1 makes this block run once per scene load.
		if(aTimer>1 && aStep==0){
			if(SceneState.languageMode=="KOR"){
				Subtitle8Default.active=true;
			}
			if(SceneState.languageMode=="ENG"){
				Subtitle8English.active=true;
			}
			if(SceneState.languageMode=="JAP"){
				Subtitle8Japanese.active=true;
			}
			if(SceneState.languageMode=="REC" && oneShot==false ){
				audioPlayScript.SendMessage("Play",8);
				oneShot=true;
			}
			sayText.sText=8;
			aStep=1;
		}
		if(aTimer>21){
			if(SceneState.playMode=="AUTO"){
				Application.LoadLevel("scene_9");
			}
			if(SceneState.playMode=="TOUCH"){
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
}
