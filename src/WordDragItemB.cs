/*
 * The same drag-and-drop word as WordDragItemA, but with its own state strings: "CC" while
 * dragging and "DD" when idle. AnswerZone1 is the right zone. A correct drop highlights that zone,
 * destroys the AnswerZone2 GUITexture component, activates nextWord and destroys this word; drops
 * on zones 3 and 4 cost a point.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WordDragItemB: MonoBehaviour
{
	public Texture2D DragTexture;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	/// <summary>
	/// Like Start, the constructor leaves gogo in the idle state "DD", replacing the "BB"
	/// initializer.
	/// </summary>
	public WordDragItemB () {gogo = "DD";}
	
	//현재 상태
	public string gogo = "BB";
	
	//효과음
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
	public Transform nextWord;

	public void  Start ()
	{
		gogo = "DD";
	}
	
	public void  Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
		
		// 마우스를 누를 때
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			// A press on the word highlights it and starts the drag.
			guitexture.texture = HighlightTexture;
			gogo = "CC";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0,1,-10));
		}
		
		// Only the release that ends this word's drag is judged below.
		bool dragged = gogo == "CC";
		// 마우스를 땔때
		if (Input.GetMouseButtonUp(0) && gogo == "CC") {
			gogo = "DD";
			// On release after a drag, the word jumps to the cursor in viewport units and shows
			// DragTexture again.
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = DragTexture;
		}

		//정답
		if (gogo == "DD" && dragged) {
			// A release that ends over a zone is judged in the same frame.
			if (AnswerZone1.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				// Zone 2 is not tested here, so a release over it neither scores nor costs; after
				// a correct answer its GUITexture component is destroyed.
				OnCorrectDrop();
				AnswerZone1.texture = HighlightTexture;
				Destroy(AnswerZone2);
			}
			if (AnswerZone3.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) OnWrongDrop();
			if (AnswerZone4.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) OnWrongDrop();
		}
	}

	public void  OnCorrectDrop ()
	{
		GameObject.Find("great").animation.Play("drag_great");
		nextWord.active = true;
		// Destroy is deferred to the end of the frame, so the sound below still plays.
		Destroy(gameObject);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
	}
	
	public void  OnWrongDrop (){
		GameObject.Find("bad").animation.Play("drag_bad");
		// A wrong drop lowers the shared score by one and plays the bad animation and sound.
		SceneState.quizScore = SceneState.quizScore -1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0,1,-10));
	}
	
	public void  OnGUI ()
	{
		// The preview is drawn only while dragging, with mouse y flipped into GUI coordinates and
		// offset by mPosX and mPosY.
		if (gogo == "CC") GUI.Label(new Rect(Input.mousePosition.x - mPosX, (Screen.height - Input.mousePosition.y) - mPosY, cWidth, cHeight), DragTexture);
	}
}
