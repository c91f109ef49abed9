/*
 * Shows one of three fill-in-the-blank sentences in black text. The sentence is picked every frame
 * from the static counter qNum4, which Start resets to 1 and blank4_2 later sets to 3.
 */
using UnityEngine;

[System.Serializable]
public class QuestionTextSenses: MonoBehaviour
{
	public QuestionTextSenses () {}
	
	public static int qNum4 = 1;

	public void  Start ()
	{
		qNum4 = 1;
	}
	
	public void  Update ()
	{
		guiText.material.color = Color.black;
		// If qNum4 is outside 1 to 3, the text is left unchanged.
		if (qNum4 == 1) {
			guiText.text = "I feel  ______________ on my face. ";
		}
		if (qNum4 == 2) {
			guiText.text = "I smell ______________ in the garden.";
		}
		if (qNum4 == 3) {
			guiText.text = "I see   ______________ on the tree.";
		}
	}
}
