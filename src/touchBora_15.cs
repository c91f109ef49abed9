/*
 * In TOUCH mode, a press on this object, found by casting a ray from mycam through the pointer and
 * checking the nearest hit, plays the click sound and runs bora15_1 on bolaCube and father_up_down
 * on bola.
 */
using UnityEngine;

public class touchBora_15 : MonoBehaviour
{
	public Camera mycam;
	public AudioClip clickSound;
	
	
	// Update is called once per frame
	void Update ()
	{
		if(SceneState.playMode == "TOUCH")
		{	
			
			if(isFocused(this.transform)){
				
				if(Input.GetMouseButtonDown(0)){
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-45));
					GameObject.Find("bolaCube").animation.Play("bora15_1");
					GameObject.Find("bola").animation.Play("father_up_down");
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
