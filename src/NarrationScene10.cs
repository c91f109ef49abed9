/*
 * Runs narration page 10 on a timer: Start writes the page number into the shared SceneState and
 * sayText statics and finds the audio object, Update reveals the chosen language's subtitles once
 * after one second, and after twelve seconds it leaves for scene_11 or plays the page arrow.
 */
using UnityEngine;

public class NarrationScene10 : MonoBehaviour {
	
	public Transform SubtitleRoot;
	public Transform SubtitleRootEng;
	public Transform SubtitleRootJap;

	
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	
	// Use this for initialization
	void Start () {
		aStep = 0;
		
		SceneState.sceneNum = 10;
		sayText.sText = 10;
		
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Capped at 27, so once a threshold is passed it stays passed on every later frame.
		if(aTimer < 27) aTimer += Time.deltaTime;
		
		
		if(aTimer > 1){
			if(aStep == 0){
				if(SceneState.languageMode == "KOR") SubtitleRoot.active = true;
				if(SceneState.languageMode == "ENG") SubtitleRootEng.active = true;
				if(SceneState.languageMode == "JAP") SubtitleRootJap.active = true;
				if(SceneState.languageMode == "REC" && !oneShot){
					audioPlayScript.SendMessage("Play" , 10);
					oneShot = true;
				}
				sayText.sText = 10;			

				aStep = 1;
			}
		}

		
		if(aTimer > 12)
		{	
			
			if(SceneState.playMode == "AUTO") {
				Application.LoadLevel("scene_11");
			}
			
			if(SceneState.playMode == "TOUCH") {
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
		
		
		
	}
}
