/*
 * Runs story page 9 on the same pattern as page 8, with clip and sText 9. From 10 seconds the page
 * arrow plays in TOUCH mode, and from 14 seconds AUTO mode loads scene_10.
 */
using UnityEngine;

public class Scene9Story : MonoBehaviour {
	public Transform Subtitle9Default;
	public Transform Subtitle9English;
	public Transform Subtitle9Japanese;
	
	// Use this for initialization
	void Start () {
		aStep=0;
		SceneState.sceneNum=9;
		sayText.sText=9;
		audioPlayScript=GameObject.Find("Main Camera222");
	}
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	// Update is called once per frame
	void Update () {
		// The cap of 31 stays above both the 10- and 14-second thresholds, so once those are
		// reached they keep firing every frame.
		if(aTimer<31){
			aTimer+=Time.deltaTime;
		}
		if(aTimer>1 && aStep==0){
			if(SceneState.languageMode=="KOR"){
				Subtitle9Default.active=true;
			}
			if(SceneState.languageMode=="ENG"){
				Subtitle9English.active=true;
			}
			if(SceneState.languageMode=="JAP"){
				Subtitle9Japanese.active=true;
			}
			if(SceneState.languageMode=="REC" && oneShot==false ){
				audioPlayScript.SendMessage("Play",9);
				oneShot=true;
			}
			sayText.sText=9;
			aStep=1;
		}
		if(aTimer>10){
			// The outer 10-second gate is not enough for AUTO mode; this extra check holds the
			// level load back to 14 seconds.
			if(SceneState.playMode=="AUTO" && aTimer>14){
				Application.LoadLevel("scene_10");
			}
			if(SceneState.playMode=="TOUCH"){
				GameObject.Find("pageArrow").animation.Play("arrowGo");
			}
		}
	}
}
