/*
 * Shows unit0 while idle. In TOUCH mode, a click that the raycast finds on this object plays a
 * sound, starts the booCube animation and sets playTex "ON", which runs a nine-second run of unit2
 * and unit1 before going idle again.
 */
using UnityEngine;

public class touch_boo : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public bool cubeMove;
	public float cubeTimer;
	public Texture2D unit0;
	public Texture2D unit1;
	public Texture2D unit2;
	public string playTex="OFF";
	public float uTimer;
	public int uStep;
	// Use this for initialization
	void Start () {
		playTex="OFF";
		uStep=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(SceneState.playMode=="TOUCH"){
			if (isFocused (transform)) {
				if (Input.GetMouseButtonDown (0)) {
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
					
					GameObject.Find("booCube").animation.Play("booCube8");
					
					// Clicking during a run does not reset uTimer or uStep, so the current run
					// simply continues.
					playTex="ON";
				}
			}
		}
		// Each step fires once when uTimer passes its threshold; for example, at 4.6 s step 4
		// shows unit2. The 9-second step resets the timer and step and sets playTex "OFF", so the
		// next frame shows unit0.
		if(playTex=="ON"){
			uTimer+=Time.deltaTime;
			if(uTimer>1 && uStep==0){
				renderer.material.mainTexture=unit2;
				uStep=1;
			}
			if(uTimer>2 && uStep==1){
				renderer.material.mainTexture=unit1;
				uStep=2;
			}
			if(uTimer>3 && uStep==2){
				renderer.material.mainTexture=unit2;
				uStep=3;
			}
			if(uTimer>4 && uStep==3){
				renderer.material.mainTexture=unit1;
				uStep=4;
			}
			if(uTimer>4.6f && uStep==4){
				renderer.material.mainTexture=unit2;
				uStep=5;
			}
			if(uTimer>5.1f && uStep==5){
				renderer.material.mainTexture=unit1;
				uStep=6;
			}
			if(uTimer>6 && uStep==6){
				renderer.material.mainTexture=unit2;
				uStep=7;
			}
			if(uTimer>7 && uStep==7){
				renderer.material.mainTexture=unit1;
				uStep=8;
			}
			if(uTimer>9 && uStep==8){
				renderer.material.mainTexture=unit2;
				uStep=0;
				uTimer=0;
				playTex="OFF";
			}
		}else{
			renderer.material.mainTexture=unit0;
		}
	}
	
	
	
	public bool isFocused(Transform obj){
		RaycastHit hit=new RaycastHit();
		bool focused=false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			focused = (hit.transform == obj);
		}
		return focused;
	}
}
