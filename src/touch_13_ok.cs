/*
 * Shows and hides okPic: in TOUCH mode each tap on this object flips it using step, and in any
 * other mode it blinks on its own, visible from one to two seconds of a two-second cycle.
 */
using UnityEngine;

public class touch_13_ok : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public Transform okPic;
	
	public int step;
	
	public int aStep;
	public float aTimer;
	
	// Use this for initialization
	void Start () {
		step = 0;
		aStep = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(SceneState.playMode == "TOUCH")
		{	
			if(isFocused(this.transform)){
				if(Input.GetMouseButtonDown(0)){
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
					
					
						// step 0 means hidden, so taps alternate shown, hidden, shown.
						if(step == 0) {
							okPic.active = true;
							step = 1;
						}
						else{
							okPic.active = false;
							step = 0;
						}
						
					
				}
			}
		}
		else
		{
			// The timer resets to zero at two seconds, so it never grows large; for example okPic
			// turns on at 1.02 and turns off with a reset at 2.01.
			aTimer += Time.deltaTime;
			if(aTimer > 1){
				if(aStep == 0){
					okPic.active = true;
					aStep = 1;
				}
			}
			
			if(aTimer > 2){
				if(aStep == 1){
					okPic.active = false;
					aTimer = 0;
					aStep = 0;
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
