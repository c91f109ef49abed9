/*
 * In TOUCH mode, a press whose nearest ray hit from mycam is this object plays the click sound,
 * then runs father_up_down on red and redCube13_1 on redCube.
 */
using UnityEngine;

public class touch_13_red : MonoBehaviour {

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
					GameObject.Find("red").animation.Play("father_up_down");
					GameObject.Find("redCube").animation.Play("redCube13_1");
				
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
