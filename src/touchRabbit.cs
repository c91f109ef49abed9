/*
 * In TOUCH mode, a press whose nearest raycast hit from mycam is this transform plays the click
 * sound and starts rabbitCube18_1 on rabbitCube, and other play modes ignore the pointer.
 */
using UnityEngine;

public class touchRabbit : MonoBehaviour {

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
					GameObject.Find("rabbitCube").animation.Play("rabbitCube18_1");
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
