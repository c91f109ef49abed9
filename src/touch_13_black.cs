/*
 * In TOUCH mode, a mouse press landing first on this object, as tested by isFocused's ray from
 * mycam, plays the click sound and starts black_13_1 on blackCube.
 */
using UnityEngine;

public class touch_13_black : MonoBehaviour {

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
					GameObject.Find("blackCube").animation.Play("black_13_1");
				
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
