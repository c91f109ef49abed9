/*
 * In touch mode, a click on this object plays a sound and starts a short tilt. For a quarter
 * second the z angle grows at 50 degrees per second. It then holds for another quarter second
 * before snapping back to (0,180,0) and clearing both timers.
 */
using UnityEngine;

public class rotation_touch : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	private bool goRot;
	private bool stopRot;
	
	private float goTime;
	private float stopTime;
	
	public void  Update ()
	{
		if(SceneState.playMode=="TOUCH")
			{
			if(isFocused(transform) && Input.GetMouseButtonDown(0))
				{
				
				AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
				goRot = true;
				}
			
			if(goRot)
				{
				goTime = goTime + Time.deltaTime;
				// goTime*50 reaches about 12.5 degrees at the 0.25 second mark.
				if(goTime < 0.25f)
					transform.rotation = Quaternion.Euler(0,180,goTime*50);
				else
					{
					goRot = false;
					stopRot = true;
					}
				}
			
			if(stopRot)
				{
				stopTime = stopTime + Time.deltaTime;
				// goTime no longer changes during this phase, so the tilt holds its last angle
				// until stopTime passes 0.25.
				if(stopTime < 0.25f)
					transform.rotation = Quaternion.Euler(0,180,goTime*50);
				else
					{
					transform.rotation=Quaternion.Euler(0,180,0);
					stopRot = false;
					goTime = 0;
					stopTime = 0;
					}
				}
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
