/*
 * Starts wBirdCube10_2 on wBirdCube: in AUTO mode once, when bTimer passes nine seconds, and in
 * TOUCH mode on every tap on this object after five seconds.
 */
using UnityEngine;

public class touch_Wbird_10 : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	public int step;
	public float bTimer;
	
	// Use this for initialization
	void Start () {

	
		step = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Capped at 10, just above the nine-second AUTO trigger.
		if(bTimer < 10) bTimer += Time.deltaTime;
			

		if(SceneState.playMode == "AUTO")
		{
			if(bTimer > 9){
				// step stops AUTO mode from replaying the animation on later frames, while TOUCH
				// taps are not limited by it.
				if(step == 0) {
					GameObject.Find("wBirdCube").animation.Play("wBirdCube10_2");
					step = 1;
				}
			}
		}
		
		if(SceneState.playMode == "TOUCH")
		{	
					
			if(bTimer > 5){
				if(isFocused(this.transform)){
					if(Input.GetMouseButtonDown(0)){
						AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
						GameObject.Find("wBirdCube").animation.Play("wBirdCube10_2");
					
					}
				}
			}
		}
	}
	
	
	public bool isFocused(Transform obj){
		
		RaycastHit hit = new RaycastHit();
		
		bool focused = false;
			
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);	
					
		if(Physics.Raycast(ray,out hit,Mathf.Infinity))
		{
			if(hit.transform==obj)
			{
				focused = true;
			}
		}			
		return focused;	
	}
	
}
