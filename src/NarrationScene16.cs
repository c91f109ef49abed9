/*
 * Narration page 16: Start publishes page 16 through SceneState and sayText, and Update enables
 * the subtitles for SceneState.languageMode after one second, then once 25 seconds pass it loads
 * scene_17 in AUTO mode or plays arrowGo in TOUCH mode.
 */
using UnityEngine;

public class NarrationScene16 : MonoBehaviour {
	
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
		SceneState.sceneNum = 16;
		sayText.sText = 16;
		
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if(aTimer < 27) aTimer += Time.deltaTime;
		
		
		if(aTimer > 1){
			if(aStep == 0){
				if(SceneState.languageMode == "KOR") SubtitleRoot.active = true;
				if(SceneState.languageMode == "ENG") SubtitleRootEng.active = true;
				if(SceneState.languageMode == "JAP") SubtitleRootJap.active = true;
				if(SceneState.languageMode == "REC" && !oneShot){
					audioPlayScript.SendMessage("Play" , 16);
					oneShot = true;
				}
				sayText.sText = 16;			

				aStep = 1;
			}
		}

		
		// With aTimer capped at 27, this 25-second exit is reached about two seconds before the
		// clock stops.
		if(aTimer > 25)
		{	
			
			if(SceneState.playMode == "AUTO") {
				Application.LoadLevel("scene_17");
			}
			
			if(SceneState.playMode == "TOUCH") {
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
}
