/*
 * Runs the fourth scene on a timer: after 1 second it shows the say_4 caption for the chosen
 * language, or in REC mode sends Play with 4 to the object named Main Camera222. After 17 seconds
 * it loads scene_5 in AUTO mode or plays arrowGo on pageArrow in TOUCH mode.
 */
using UnityEngine;

public class SceneFourStory : MonoBehaviour {
	public Transform say_4;
	public Transform say_4_eng;
	public Transform say_4_jap;
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	
	// Use this for initialization
	void Start () {
		aStep = 0;
		// These statics keep their values across scene loads, so each story scene sets its own
		// number here.
		SceneState.sceneNum = 4;
		sayText.sText = 4;
		audioPlayScript = GameObject.Find("Main Camera222");

	}
	
	// Update is called once per frame
	void Update () {
		
		// The timer stops at 27, above the 17-second cutoff, so the last branch runs again on
		// every later frame.
		if (aTimer < 27) 	aTimer = aTimer + Time.deltaTime;
		
		if(aTimer > 1 && aStep == 0) 
		{

			if (SceneState.languageMode == "KOR") say_4.active = true;
			if (SceneState.languageMode == "ENG") say_4_eng.active = true;
			if (SceneState.languageMode == "JAP") say_4_jap.active = true;
			if (SceneState.languageMode == "REC" && oneShot == false)
			{
				audioPlayScript.SendMessage("Play",4);
				oneShot = true;
			}

			sayText.sText = 4;
			// Setting aStep to 1 limits the caption block to one pass.
			aStep = 1;
		}

		//다음 연극으로
		if(aTimer > 17)
		{

			if (SceneState.playMode == "AUTO") Application.LoadLevel("scene_5");
			
			if (SceneState.playMode == "TOUCH") GameObject.Find("pageArrow").animation.Play("arrowGo");
		}
		
	}
}
