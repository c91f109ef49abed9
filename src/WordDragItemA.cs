/*
 * A draggable word for one blank. Pressing on its GUITexture starts a drag, OnGUI draws
 * DragTexture under the cursor, and releasing moves the word to the cursor and judges the drop
 * against four answer zones. The string gogo holds the drag state: "AA" while dragging and "BB"
 * when idle. A drop on AnswerZone2 is correct and hands over to nextWord; a drop on any other zone
 * costs a point of SceneState.quizScore.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WordDragItemA: MonoBehaviour
{
	public Texture2D DragTexture;
	public Transform nextWord;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	/// <summary>
	/// Field initializers run before this body, so a new instance holds "CC", which is neither
	/// state; Start sets "BB" before the first Update.
	/// </summary>
	public WordDragItemA () {gogo = "CC";}
	
	public string gogo = "BB";
	
	public AudioClip okSound;
	public AudioClip noSound;
	public AudioClip dragSound;
	//카메라
	public Camera myCam;
	//마우스 드래그를 할때 화살표의 가장 꼭대기를 마우스위로 이동
	public int cWidth = 220;
	public int cHeight = 210;
	public int mPosX = 100;
	public int mPosY = 100;
	
	//정답
	public GUITexture AnswerZone1;
	public GUITexture AnswerZone2;
	public GUITexture AnswerZone3;
	public GUITexture AnswerZone4;

	public void  Start ()
	{
		gogo = "BB";
	}
	
	public void  Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
		
		// 마우스를 누를 때
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			// A press over this word highlights it and enters the dragging state.
			guitexture.texture = HighlightTexture;
			gogo = "AA";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0,1,-10));
		}
		
		// Only the release that ends this word's drag is judged below.
		bool dragged = gogo == "AA";
		// 마우스를 땔때, 드래그텍스쳐가 화살표를 따라오게 위치를 바꾼다.
		if (Input.GetMouseButtonUp(0) && gogo == "AA") {
			gogo = "BB";
			// ScreenToViewportPoint turns pixels into the 0-to-1 viewport units a GUITexture
			// position uses; with a full-screen 800 by 600 camera, a release at (400, 150) puts
			// the word at (0.5, 0.25).
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = DragTexture;
		}

		// 정답체크
		if (gogo == "BB" && dragged) {
			// Judging runs only in the frame the drag ends, because dragged was read before the
			// release reset gogo to "BB"; each zone is hit-tested at the release position.
			if (AnswerZone1.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) OnWrongDrop();
			if (AnswerZone2.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnCorrectDrop();
				AnswerZone2.texture = HighlightTexture;
			}
			if (AnswerZone3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) OnWrongDrop();
			if (AnswerZone4.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) OnWrongDrop();
		}
	}

	public void  OnCorrectDrop ()
	{
		// Destroy takes effect at the end of the frame, so the sound after it still plays;
		// nextWord is switched on to take over the next blank.
		GameObject.Find("great").animation.Play("drag_great");
		nextWord.active = true;
		Destroy(gameObject);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
	}
	
	public void  OnWrongDrop (){
		GameObject.Find("bad").animation.Play("drag_bad");
		// Each wrong drop lowers the shared quiz score by one, with no lower bound here.
		SceneState.quizScore = SceneState.quizScore -1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0,1,-10));
	}

	public void  OnGUI ()
	{
		// GUI coordinates count y from the top, so mouse y is flipped, and mPosX and mPosY shift
		// the label up and left. For example, mouse (300, 200) on a 600-high screen gives a 220 by
		// 210 rect at (200, 300).
		if (gogo == "AA") GUI.Label(new Rect(Input.mousePosition.x - mPosX, (Screen.height - Input.mousePosition.y) - mPosY, cWidth, cHeight), DragTexture);
	}
}
