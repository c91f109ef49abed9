/*
 * Lets the player drag this GUI texture in TOUCH mode: a click on it shows the pressed texture and
 * a cursor-following copy, and releasing the button anywhere moves the texture to that point. The
 * string gogo carries the drag state between Update and OnGUI ("AA" while dragging, "BB"
 * otherwise).
 */
using UnityEngine;

[System.Serializable]
public class DragToPlaceBox : MonoBehaviour
{
	public Texture2D NormalTexture;
	public Texture2D PressedTexture;
	public GUITexture guitexture;
	public string gogo = "BB";
	public AudioClip cSound;
	public AudioClip c2Sound;
	public Camera mainCamera;
	private int cWidth = 220;
	private int cHeight = 210;

	public void Update ()
	{
			if(guitexture.HitTest(Input.mousePosition) && SceneState.playMode=="TOUCH" && Input.GetMouseButtonDown(0)) 
			{
				guitexture.texture=PressedTexture;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0,1,-45));
				gogo="AA";
			}		
			// The release is checked anywhere on screen, not on the texture, so the drop point is
			// wherever the cursor is.
			if(Input.GetMouseButtonUp(0)&&gogo=="AA")
			{
		        gogo="BB";
				// Viewport coordinates run 0 to 1, matching how a GUITexture's transform places
				// it.
				transform.position=mainCamera.ScreenToViewportPoint(Input.mousePosition);
				guitexture.texture=NormalTexture;
				AudioSource.PlayClipAtPoint(c2Sound, new Vector3(0,1,-45));
			}
	}

	public void OnGUI ()
	{
		if(gogo=="AA")
			GUI.Label(new Rect(Input.mousePosition.x-100, Screen.height-Input.mousePosition.y-70, cWidth,cHeight), NormalTexture);
	}
}
