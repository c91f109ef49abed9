/*
 * While playTex is "ON", the renderer alternates between unit2 and unit1 on a 5.1-second loop. In
 * TOUCH mode, a click that the raycast finds on this object plays a sound, starts the blueCube
 * animation, stops the loop and shows unit3.
 */
using UnityEngine;

public class touch_7blue : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public Texture2D unit1;
	public Texture2D unit2;
	public Texture2D unit3;
	// Use this for initialization
	void Start () {
		uStep = 0;
		playTex="ON";
	}
	public float uTimer;
	public int uStep;
	public string playTex="ON";
	// Update is called once per frame
	void Update () {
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
			// Resetting uStep and uTimer restarts the loop, so the texture keeps alternating until
			// a click turns playTex "OFF".
			if(uTimer>5.1f && uStep==5){
				renderer.material.mainTexture=unit1;
				uStep=0;
				uTimer=0;
			}
		}
		if(SceneState.playMode=="TOUCH"){
			if (isFocused (transform)) {
				if (Input.GetMouseButtonDown (0)) {
						AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-44));
					
						GameObject.Find("blueCube").animation.Play("blue7Cube");
					playTex = "OFF";
						renderer.material.mainTexture=unit3;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Casts a ray from mycam through the mouse. It returns true only when the nearest hit is the
	/// given transform, and false when nothing is hit.
	/// </summary>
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
