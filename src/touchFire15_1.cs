/*
 * In TOUCH mode, a mouse press that the ray from mycam lands on this object first plays the click
 * sound at z -44 and starts bomb15_1 on fireCube, and other modes ignore input.
 */
using UnityEngine;

public class touchFire15_1 : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	
	// Update is called once per frame
	void Update ()
	{
		if(SceneState.playMode == "TOUCH")
		{
			
			if(isFocused(this.transform)){
				if(Input.GetMouseButtonDown(0)){
					AudioSource.PlayClipAtPoint(clickSound, new Vector3(0,1,-44));
					GameObject.Find("fireCube").animation.Play("bomb15_1");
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
