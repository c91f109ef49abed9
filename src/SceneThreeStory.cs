/*
 * Runs the third scene on a timer: after 1 second it shows the say_3 caption for the chosen
 * language, or in REC mode sends Play with 3 to the object named Main Camera222. After 11 seconds
 * it loads scene_4 in AUTO mode or plays arrowGo on pageArrow in TOUCH mode.
 */
using UnityEngine;

public class SceneThreeStory : MonoBehaviour {
	public Transform say_3;
	public Transform say_3_eng;
	public Transform say_3_jap;
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	
	// Use this for initialization
	void Start () {
		aStep = 0;
		SceneState.sceneNum = 3;
		sayText.sText = 3;
		audioPlayScript = GameObject.Find("Main Camera222");

	}
	
	// Update is called once per frame
	void Update () {
		
		// The timer stops at 27, above the 11-second cutoff, so the last branch runs again on
		// every later frame.
		if (aTimer < 27) 	aTimer = aTimer + Time.deltaTime;
		
		if(aTimer > 1 && aStep == 0) 
		{

			if (SceneState.languageMode == "KOR") say_3.active = true;
			if (SceneState.languageMode == "ENG") say_3_eng.active = true;
			if (SceneState.languageMode == "JAP") say_3_jap.active = true;
			if (SceneState.languageMode == "REC" && oneShot == false)
			{
				audioPlayScript.SendMessage("Play",3);
				oneShot = true;
			}

			sayText.sText = 3;
			// Setting aStep to 1 limits the caption block to one pass.
			aStep = 1;
		}

		//다음 연극으로
		if(aTimer > 11)
		{
			if (SceneState.playMode == "AUTO") Application.LoadLevel("scene_4");
			
			if (SceneState.playMode == "TOUCH") GameObject.Find("pageArrow").animation.Play("arrowGo");
		}
		
	}
}
