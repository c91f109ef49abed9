/*
 * In TOUCH mode, tapping this object plays the click sound and flips FireObject between active and
 * inactive through toggleFire, and isFocused casts a ray from mycam through the pointer and is
 * true only when the nearest hit is the given transform.
 */
using UnityEngine;

public class touch_16_fire : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	public Transform FireObject;
	
	// Update is called once per frame
	void Update ()
	{
		if(SceneState.playMode == "TOUCH")
		{
			if(isFocused(this.transform)){
				if(Input.GetMouseButtonDown(0)){
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
					toggleFire();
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
	
		
	public void toggleFire(){
		if(FireObject.active) FireObject.active = false;
		else FireObject.active = true;
	}
}
