/*
 * Draws one image button on a fixed 587×800 virtual canvas stretched to the screen; clicking it
 * loads scene "app1", and Escape quits.
 */
using UnityEngine;

[System.Serializable]
public class replayBtn : MonoBehaviour
{
	public float sero=800;
	public float garo=587;
	
	public Texture2D keyButton;
	public Vector2 keyOffset = new Vector2(0, 0);
	
	public GUIStyle guiStyle;
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public void OnGUI()
	{
		// Width is divided by garo and height by sero, so a 1174-pixel-wide screen gives an x
		// scale of 2.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / garo, Screen.height / sero, 1));
		
		DrawImageBottomAligned(keyOffset, keyButton);
		
	}
	
	
	
	public void DrawImageBottomAligned (Vector2 pos, Texture2D image){
		// Subtracting the image height from sero keeps the button's bottom edge pos.y units above
		// the canvas bottom.
		if (GUI.Button(new Rect( pos.x, sero- image.height -pos.y, image.width, image.height), image, guiStyle)){
			Application.LoadLevel("app1");
		}
	}
	
	public void Main () {
	}
}
