/*
 * Drives story page 5: after one second it reveals the caption for the current language once, or
 * in REC mode asks "Main Camera222" to play recording 5. From eight seconds on, it either loads
 * scene_6 (AUTO) or plays the page arrow animation (TOUCH).
 */
using UnityEngine;

[System.Serializable]
public class StoryScene5 : MonoBehaviour
{
	public Transform sayRoot;
	public Transform sayEnglish;
	public Transform sayJapanese;

	public float aTimer = 0;
	public int aStep = 0;

	public GameObject audioPlayScript;

	public bool oneShot = false;

	public void Start () 
	{
		aStep=0;
		SceneState.sceneNum=5;
		sayText.sText = 5;
		audioPlayScript= GameObject.Find("Main Camera222");
	}

	public void Update () 
	{
		// Timer stops growing at 27, which keeps the later threshold test true without unbounded
		// growth.
		if(aTimer<27)aTimer+=Time.deltaTime;
		
		// aStep 0 → 1 makes the caption and recording step run only once.
		if(aTimer>1 && aStep==0)
		{
			if(SceneState.languageMode=="KOR" )sayRoot.active=true;
			if(SceneState.languageMode=="ENG" )sayEnglish.active=true;
			if(SceneState.languageMode=="JAP" )sayJapanese.active=true;
			if(SceneState.languageMode=="REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play",5);
				oneShot=true;
			}
			sayText.sText = 5;	
			aStep=1;
		}
		
		if(aTimer>8)
		{
		    if(SceneState.playMode=="AUTO")Application.LoadLevel("scene_6");
		    // Runs on every frame once past eight seconds, not just once.
		    if(SceneState.playMode=="TOUCH")GameObject.Find("pageArrow").animation.Play("arrowGo");		
		}
	}
}
