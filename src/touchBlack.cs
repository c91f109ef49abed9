/*
 * In TOUCH mode, a mouse press whose camera ray lands on this object plays the click sound and
 * starts black14_1 on blackkCube, and isFocused compares the nearest raycast hit with the given
 * transform.
 */
using UnityEngine;

public class touchBlack : MonoBehaviour {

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
					GameObject.Find("blackkCube").animation.Play("black14_1");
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
