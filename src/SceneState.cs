/*
 * Drives the first scene and holds the static fields the other story scripts share: play mode,
 * language, scene number, quiz score and the start flag. A click, or AUTO mode, sets startApp to
 * START and starts the curtain coroutine. From then on a timer shows the caption at 1 second and
 * opens the door at 6. After 20 seconds it loads scene_2 in AUTO mode or plays the page arrow
 * otherwise.
 */
using UnityEngine;
using System.Collections;

public class SceneState : MonoBehaviour {
	
	// 연극 진행 스텝
	public int step;
	public Transform target;
	public Transform say_1;
	public Transform say_1_eng;
	public Transform say_1_jap;
	public Transform door1;
	public Transform door2;
	public float aTimer;
	public GameObject audioPlayScript;
	public GUITexture touch;
	public GameObject btn;
	public GameObject btn2;
	static public int quizScore = 20;
	static public string playMode = "TOUCH";
	static public string languageMode = "KOR";
	static public int sceneNum = 1;
	static public string startApp = "STOP";
	
	// Use this for initialization
	void Start () {
		GameBootstrap.bgm  = 1;
		// The static keeps its value from an earlier visit, so it is reset to STOP here; texMove
		// only moves its object while this is START.
		startApp = "STOP";
		step = 0;
		sceneNum = 1;
		sayText.sText = 1;
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	// Update is called once per frame
	void Update () {
		// While step is still 0 this branch runs on every qualifying frame and starts openCurtains
		// again each time, until the timer passes 1.
		if ((Input.GetMouseButtonUp(0) && step == 0) || (playMode == "AUTO" && step == 0))
		{
			startApp = "START";
			StartCoroutine( "openCurtains" );
		}
		if (startApp == "START") 
		{
			touch.active = false;
		
			// Capped at 25, above the 20-second cutoff, so that branch repeats on every later
			// frame.
			if (aTimer < 25) 	aTimer = aTimer + Time.deltaTime;
			
			if(aTimer > 1 && step == 0) 
			{
				if (languageMode == "KOR") say_1.active = true;
				if (languageMode == "ENG") say_1_eng.active = true;
				if (languageMode == "JAP") say_1_jap.active = true;
				// Unlike the later scenes this has no oneShot flag; the step check alone limits it
				// to one message.
				if (languageMode == "REC")    audioPlayScript.SendMessage("Play",1);

				step = 1;
				sayText.sText = 1;
			}
			
			if(aTimer > 6 && step == 1)
			{
				// Opens the door: door1 hidden, door2 shown, hng1_out played on hng_cube.
				doorChange(true);
				step = 2;
			}
			
			//다음 연극으로
			if(aTimer > 20)
			{
				// 오토 플레이일경우, 
				if (playMode == "AUTO") 
				{
					Application.LoadLevel("scene_2");

				}
				else GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
	// 문열고닫기
	public void doorChange(object change)
	{
		// 문 열기 
		if (object.Equals(change, true)) 
		{
			// object.Equals(change, true) holds only for a boxed bool true; false, null or any
			// other value takes the closing branch.
			door1.active = false;
			door2.active = true;
			GameObject.Find("hng_cube").animation.Play("hng1_out");
		} else {
			door1.active = true;
			door2.active = false;
			GameObject.Find("hng_cube").animation.Play("hng1_in");
		}

	}

	public IEnumerator openCurtains()
	{
		GameObject.Find("curtainL").animation.Play("curtainOpen_L");
		GameObject.Find("curtainR").animation.Play("curtainOpen_R");
		// The buttons are shown only 2 seconds after both curtain animations start.
		yield return new WaitForSeconds(2);
		// SetActiveRecursively also activates btn's children, while btn2 is activated on its own.
		btn.gameObject.SetActiveRecursively(true);
		btn2.gameObject.active = true;
	}


}
