/*
 * Drives story page 7: after one second it reveals the caption matching SceneState.languageMode,
 * or in REC mode sends "Play" with 7 to "Main Camera222" once. After 16 seconds AUTO mode loads
 * scene_8 and TOUCH mode plays the page arrow animation each frame.
 */
using UnityEngine;

[System.Serializable]
public class StoryScene7 : MonoBehaviour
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
		SceneState.sceneNum=7;
		sayText.sText = 7;
		audioPlayScript= GameObject.Find("Main Camera222");
	}

	public void Update () 
	{
		// aTimer halts at 27, so the 16-second test stays true afterwards.
		if(aTimer<27)aTimer+=Time.deltaTime;
		if(aTimer>1 && aStep==0)
		{
			if(SceneState.languageMode=="KOR" )sayRoot.active=true;
			if(SceneState.languageMode=="ENG" )sayEnglish.active=true;
			if(SceneState.languageMode=="JAP" )sayJapanese.active=true;
			// Each language value reveals at most one caption; an unmatched mode shows none.
			if(SceneState.languageMode=="REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play",7);
				oneShot=true;
			}
			sayText.sText = 7;	
			aStep=1;
		}
		// Until then the page can't advance automatically.
		if(aTimer>16)
		{
			if(SceneState.playMode=="AUTO")Application.LoadLevel("scene_8");
			if(SceneState.playMode=="TOUCH")GameObject.Find("pageArrow").animation.Play("arrowGo");		
		}	
	}
}
