/*
 * In touch mode, clicking this object plays a sound and moves a separate target 2 units toward
 * negative z, and the next click moves it back.
 */
using UnityEngine;

public class scale_touch2 : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	
	private bool goScale;
	private bool stopScale;
	
	private float goTime;
	private float stopTime;
	
	private float BOX_X = 500;
	private float BOX_Y = 500;
	
	public int aStep;
	
	/// <summary>
	/// This is the object that moves; clicks are tested against this component's own object, not
	/// against target.
	/// </summary>
	public Transform target;
	
	public void Start()
	{
	BOX_X = Screen.width;
	BOX_Y = Screen.height;
	
	aStep = 0;
	}
	
	public void Update ()
	{
		if(SceneState.playMode=="TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0))
		{
		
		AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
		goScale = true;
		scaleChange();
		}
		
	}
	public void scaleChange()
	{			
		// For example, a target at z 5 goes to 3 on the first click and returns to 5 on the
		// second, as aStep alternates 0 and 1.
		if(aStep == 0)
		{
        Vector3 position = target.transform.position;
        position.z -= 2;
        target.transform.position = position;
        aStep=1;
		}
		else
		{
        Vector3 position = target.transform.position;
        position.z += 2;
        target.transform.position = position;
        aStep=0;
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
