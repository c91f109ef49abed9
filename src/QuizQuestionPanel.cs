/*
 * Drives the five-question picture quiz: every frame, the static counter qNum5 picks the prompt
 * text, its colour and the picture shown on target. Start resets it to 1, and the blank5_x scripts
 * raise it one step per correct answer.
 */
using UnityEngine;

[System.Serializable]
public class QuizQuestionPanel: MonoBehaviour
{
	public GUITexture target;
	public Texture2D Image1;
	public Texture2D Image2;
	public Texture2D Image3;
	public Texture2D Image4;
	public Texture2D Image5;
	
	public QuizQuestionPanel(){}
	
	/// <summary>
	/// It is static so the answer scripts can read and advance it without a reference to this
	/// panel; values outside 1 to 5 leave the display unchanged.
	/// </summary>
	public static int qNum5 = 1;

	public void  Start ()
	{
		qNum5 = 1;
	}
	
	public void  Update ()
	{
		if(qNum5 == 1){
			// Odd-numbered questions use black text and even-numbered ones blue.
			guiText.material.color = Color.black;
			guiText.text = "Q. He is \n  my brother";
			target.guiTexture.texture = Image1;
		}
		if(qNum5 == 2){
			guiText.material.color = Color.blue;
			target.guiTexture.texture = Image2;
			guiText.text = "Q. He is \n  my father.";
		}
		if(qNum5 == 3){
			guiText.material.color = Color.black;
			target.guiTexture.texture = Image3;
			guiText.text = "Q. She is \nmy Stepmother";
		}
		if(qNum5 == 4){
			guiText.material.color = Color.blue;
			target.guiTexture.texture = Image4;
			guiText.text = "Q. Yellow \n     color?";
		}
		if(qNum5 == 5){
			target.guiTexture.texture = Image5;
			guiText.material.color = Color.black;
			guiText.text = "Q. It's \n  Squirrel";
		}
	}
}
