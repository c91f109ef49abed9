/*
 * In TOUCH mode, a press on this object hides aaa, plays cSound and sets gogo to AA. While gogo is
 * AA, OnGUI draws s1 beside the pointer. Releasing the button anywhere restores aaa, plays c2Sound
 * and sets gogo back to BB.
 */
using UnityEngine;

public class dragBoo : MonoBehaviour {

	public Texture2D s1;

	public string gogo = "BB";
	//사운드
	public AudioClip cSound;
	public AudioClip c2Sound;
	
	// 마우스로 클릭한 오브젝트
	public Camera myCam;
	public Transform aaa;
	public int cWidth = 220;
	public int cHeight = 210;
	public int mPosX = 100;
	public int mPosY = 100;
	
	void Update()
	{
		if ((SceneState.playMode == "TOUCH"))
		{
			if(isFocused(transform) && Input.GetMouseButtonDown(0))
			{
				aaa.active = false;
				AudioSource.PlayClipAtPoint(cSound , new Vector3(0, 1, -45) );
				gogo = "AA";
			}
			
			if (Input.GetMouseButtonUp(0) && gogo == "AA")
			{
				gogo = "BB";
				aaa.active = true;
				AudioSource.PlayClipAtPoint(c2Sound , new Vector3(0, 1, -45) );
			}
		}
	}
	

	// 클릭한 오브젝트가 맞는지 확인
	public bool isFocused(Transform obj)
	{
		RaycastHit hit = new RaycastHit();
		bool result = false;
		Ray ray = myCam.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			result = hit.transform == obj;
		
		return result;
	}

	void OnGUI()
	{
		// GUI y counts down from the top while mouse y counts up, hence Screen.height minus y;
		// e.g. height 768, mouse (500,300) and offsets 100 put the label at (400,368).
		if (gogo == "AA")
		GUI.Label(new Rect(Input.mousePosition.x-mPosX, Screen.height-Input.mousePosition.y-mPosY , cWidth  , cHeight  ) , s1);

	}
}
