/*
 * Runs a scripted scene as a step machine in sceneStep. In step 1 the camera rig walks left until
 * it passes x = -0.23. Step 2 waits for a click on this object, then plays the reaction and a
 * clip. Step 3 waits for any press and makes gaguri jump. Step 4 waits five seconds and then calls
 * change to swap in the second view and characters. audioTimer gates each wait, and aniPlay keeps
 * the idle clips looping between steps 1 and 2.
 */
using UnityEngine;

public class player : MonoBehaviour  
{
 	public Camera mycam;
 	
	public Transform view2;
	public Transform CameraRig;
	public Transform rHand;
	public Transform lHand;
	public Transform player1;
	public Transform player2;
	public Transform gaguri1;
	public Transform gaguri2;
	
	public Texture2D NormalTexture;
	public Texture2D HuksTexture;
	public Texture2D HmmTexture;
	
	public bool aniPlay;
	
	public int sceneStep=1;
	
	public AudioClip SceneTwoClip;
	public AudioClip SceneThreeClip;
	public AudioClip SceneFourClip;
	
	public float audioTimer;
	
	public void change()
	{
		view2.gameObject.active = true;
		player1.gameObject.active = false;
		player2.gameObject.active = true;
		gaguri1.gameObject.active = false;
		gaguri2.gameObject.active = true;

	}
	
	public void Update()
	
	{
	// Counting stops at 10, which covers every threshold below (8 and 5); each step resets the
	// timer to 0 to time the next wait.
	if(audioTimer<10)
		audioTimer += Time.deltaTime;
		
	
	var ball = GameObject.Find("ball");
	var hands = GameObject.Find("playerLeftHand");
	var handsR = GameObject.Find("playerRightHand");
	var gaguri = GameObject.Find("gaguri");
	
	if(sceneStep==1)
	{
	camMove();
	// Step 1 ends at the same x where camMove stops translating.
	if(this.CameraRig.position.x<-0.23f)
		{
		aniPlay = true;
		sceneStep = 2;
		}
	}
	// audioTimer is not reset when step 1 ends, so time spent walking counts toward the 8 second
	// wait. The mouse must also be released over this object.
	if(isFocused(transform) && Input.GetMouseButtonUp(0) && sceneStep==2 && audioTimer>8)
	{
		// Clearing aniPlay stops the idle block below from replaying its clips every frame over
		// the new animations.
		aniPlay = false;
		renderer.material.mainTexture=HuksTexture;											
		animation.Play("scene1_huk");
		
		ball.animation.Play("scene1_ballHuk");
		
		rHand.gameObject.active = false;
		lHand.gameObject.active = false;
		
		// 감동을 주는 오디오
		audio.clip = SceneTwoClip;
		audio.Play();					
		
		sceneStep=3;
		audioTimer=0;
	}
	
	// Any left press counts here; unlike step 2, there is no raycast check.
	if(Input.GetMouseButtonDown(0)&& sceneStep==3 && audioTimer>8)
	{
		// 과구리의 물방울 소리
		audio.clip = SceneThreeClip;
		audio.Play();	
	
	gaguri.animation.Play("scene1_gaguriJump");
	
	animation.Play("scene1_oh");
	
	sceneStep=4;
	audioTimer=0;
	}
	
	// This fires five seconds into step 4, and moving to step 5 means it runs only once.
	if(audioTimer > 5 && sceneStep==4)
		{
		change();
		// 최종 끝소리
		audio.clip = SceneFourClip;
		audio.Play();	
		sceneStep=5;
		}
	
	// While aniPlay is set, the idle clips are requested again every frame.
	if(aniPlay==true)
	{
	animation.Play("scene1_stop");
	
	ball.animation.Play("scene1_ballNormal");
	
	hands.animation.Play("scene1_Lhand");
	handsR.animation.Play("scene1_Rhand");
	}
}

	/// <summary>
	/// Moves the rig left at 0.7 units per second with the walk clip playing, and does nothing once
	/// x is at or below -0.23.
	/// </summary>
	public void camMove()
		{
		// 움직일 새 X값을 설정합니다.
		if(this.CameraRig.position.x > -0.23f)
		{
		animation.Play("scene1_walk");
		
    	this.CameraRig.Translate(new Vector3(-0.7f, 0, 0) * Time.deltaTime);
    	}
		}

	public bool isFocused(Transform obj)
	{
		RaycastHit hit;
		var focused = false;
		var ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit,Mathf.Infinity))
				focused = hit.transform == obj;
		return focused;
	}


}
