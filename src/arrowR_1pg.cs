using UnityEngine;
using System.Collections;

public class arrowR_1pg : MonoBehaviour {

	/// <summary>
	/// Static lock shared by every instance. A value of 1 ignores presses until a newly loaded
	/// page's Start clears it.
	/// </summary>
	public static int pressLock;
	
	// height and width of the reference screen
	public float sero = 800.0f;
	public float garo = 587.0f;
	
	// texture of the button
	public Texture2D keyButton;
	
	// button's position along with offset from the edges
	public Vector2 keyOffset = new Vector2 (0, 0);
	
	// button's style
	public GUIStyle guiStyle;
	
	public Transform loadingObj;
	
	public Transform KoreanObject;
	public Transform EnglishObject;
	public Transform JapaneseObject;

	/// <summary>
	/// Hides the loader, then waits 1 s before unlocking so a press from the previous page cannot
	/// fire at once.
	/// </summary>
	public IEnumerator Start ()
	{
		loadingObj.gameObject.active = false;
		yield return new WaitForSeconds(1);
		pressLock = 0;
	}
	
	public void Update()
	{
	
	
	}
	
	// renders the next page button
	public void OnGUI ()
	{
		// adjust the matrix for any scale changes so gui will be positioned correctly
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (Screen.width/ garo, Screen.height/ sero, 1));
		
		// call the button
		DrawImageBottomAligned (keyOffset, keyButton);
	}
	
	// draws the button aligned to the bottom of the reference screen so that it will remain
	// independent of screen resolution changes
	public void DrawImageBottomAligned (Vector2 pos, Texture2D image)
	{

	// The pressLock check stops repeated presses from triggering a second load.
	if (GUI.Button(new Rect(pos.x, sero - image.height - pos.y, image.width, image.height), image, guiStyle) && pressLock==0)
	{
		KoreanObject.gameObject.active = false;
		EnglishObject.gameObject.active = false;
		JapaneseObject.gameObject.active = false;
		
		// Activating loadingObj lets its Update load the next page.
		loadingObj.gameObject.active = true;
		
		pressLock = 1;
		sayText.sText = 0;
    }
    // end DrawImageBottomAligned()
  }
}
