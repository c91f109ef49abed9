/*
 * Steps through a timed scene using aTimer. After 1 second it shows the line for
 * SceneState.languageMode, or in REC mode sends Play with 20 to the "Main Camera222" object once.
 * After 21 and 24 seconds it plays the cutainTexture and ending animations, and after 26 it either
 * leaves for the main menu or plays the page arrow animation. aStep and bStep keep each stage to a
 * single run.
 */
using UnityEngine;
using System;

[System.Serializable]
public class StoryTwenty : MonoBehaviour {

public Transform sayKorean;
public Transform sayEnglish;
public Transform sayJapanese;
public float aTimer;

public int aStep;
public int bStep;

public GameObject audioPlayScript;
public bool oneShot;

	public void Start () {
		aStep = 0;
		bStep = 0;
		SceneState.sceneNum = 20;
		sayText.sText = 20;
	
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	public void Update () {
		// The cap of 27 leaves aTimer above 26, so the last block keeps running every frame after
		// that.
		if(aTimer < 27)
			aTimer += Time.deltaTime;
		
		 if(this.aTimer>1 && this.aStep==0)
		{
		if(SceneState.languageMode =="KOR" )
		sayKorean.gameObject.active= true;
		if(SceneState.languageMode =="ENG" )
		sayEnglish.gameObject.active= true;
		if(SceneState.languageMode =="JAP" )
		sayJapanese.gameObject.active= true;
		if(SceneState.languageMode =="REC" && !oneShot)
			{
			audioPlayScript.SendMessage("Play",20);
			oneShot = true;
			}
		sayText.sText = 20;
		 this.aStep=1;
		
		}
		
		if(this.aTimer>21 && this.bStep==0){
		GameObject.Find("cutainTextureL").animation.Play("cutainTextureL");
		GameObject.Find("cutainTextureR").animation.Play("cutainTextureR");
		 this.bStep=1;
		}
		
		if(this.aTimer>26){
			if(SceneState.playMode =="AUTO")
			{
			Destroy(GameObject.Find("BGM"));
		    Application.LoadLevel("main_menu");
			}
			if(SceneState.playMode =="TOUCH")
			GameObject.Find("pageArrow").animation.Play("arrowGo");
		}
		
		if(this.aTimer>24 && this.bStep==1){
			GameObject.Find("theEnd").animation.Play("ending");
			 this.bStep=2;
		}

	}
}
