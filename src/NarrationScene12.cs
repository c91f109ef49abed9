/*
 * Times narration page 12: Start registers the page number with SceneState and sayText, then
 * Update enables the subtitle root matching SceneState.languageMode after one second, and after 25
 * seconds either loads scene_13 or plays the arrow hint.
 */
using UnityEngine;

public class NarrationScene12 : MonoBehaviour {
	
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
		SceneState.sceneNum = 12;
		sayText.sText = 12;
		
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		// The 27-second cap lies above the 25-second exit, so the exit is still reached before the
		// clock stops.
		if(aTimer < 27) aTimer += Time.deltaTime;
		
		
		if(aTimer > 1){
			if(aStep == 0){
				if(SceneState.languageMode == "KOR") SubtitleRoot.active = true;
				if(SceneState.languageMode == "ENG") SubtitleRootEng.active = true;
				if(SceneState.languageMode == "JAP") SubtitleRootJap.active = true;
				if(SceneState.languageMode == "REC" && !oneShot){
					audioPlayScript.SendMessage("Play" , 12);
					oneShot = true;
				}
				sayText.sText = 12;			

				aStep = 1;
			}
		}

		
		if(aTimer > 25)
		{	
			
			if(SceneState.playMode == "AUTO") {
				Application.LoadLevel("scene_13");
			}
			
			if(SceneState.playMode == "TOUCH") {
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
		
		
		
	}
}
