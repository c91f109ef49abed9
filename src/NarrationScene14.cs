/*
 * Narration page 14: Start records the page in SceneState and sayText and finds the audio object,
 * and Update reveals the language's subtitles after one second, then after nine seconds loads
 * scene_15 in AUTO mode or plays the page arrow in TOUCH mode.
 */
using UnityEngine;

public class NarrationScene14 : MonoBehaviour {
	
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
		SceneState.sceneNum = 14;
		sayText.sText = 14;
		
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	// Update is called once per frame
	void Update()
	{
		
		if(aTimer < 27) aTimer += Time.deltaTime;
		
		
		if(aTimer > 1){
			// aStep goes from 0 to 1 below, so the reveal happens on one frame only, even if
			// languageMode changes later.
			if(aStep == 0){
				if(SceneState.languageMode == "KOR") SubtitleRoot.active = true;
				if(SceneState.languageMode == "ENG") SubtitleRootEng.active = true;
				if(SceneState.languageMode == "JAP") SubtitleRootJap.active = true;
				if(SceneState.languageMode == "REC" && !oneShot){
					audioPlayScript.SendMessage("Play" , 14);
					oneShot = true;
				}
				sayText.sText = 14;			

				aStep = 1;
			}
		}

		
		
		if(aTimer > 9)
		{				
			if(SceneState.playMode == "AUTO") {
				Application.LoadLevel("scene_15");
			}
			
			if(SceneState.playMode == "TOUCH") {
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
}
