/*
 * Narration page 18: Start writes the page into SceneState and sayText, and Update shows the
 * chosen language's subtitle root after one second, then after ten seconds loads scene_19 in AUTO
 * mode or animates the page arrow in TOUCH mode.
 */
using UnityEngine;

public class NarrationScene18 : MonoBehaviour {
	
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
		SceneState.sceneNum = 18;
		sayText.sText = 18;
		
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
				// REC plays clip 18 on the camera object through SendMessage rather than enabling
				// a subtitle root, and oneShot keeps that to one call.
				if(SceneState.languageMode == "REC" && !oneShot){
					audioPlayScript.SendMessage("Play" , 18);
					oneShot = true;
				}
				sayText.sText = 18;			

				aStep = 1;
			}
		}

		
		if(aTimer > 10)
		{
			if(SceneState.playMode == "AUTO") {
				Application.LoadLevel("scene_19");
			}
			if(SceneState.playMode == "TOUCH") {
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
}
