/*
 * Sets the main texture of the object named aBug to bug1 or to bug2, one method for each.
 */
using UnityEngine;

public class bugTurn : MonoBehaviour {
	
	public Texture2D bug1;
	public Texture2D bug2;
	
	public void ShowBugTexture1()
	{
		GameObject.Find("aBug").renderer.material.mainTexture = bug1;
	}
	public void ShowBugTexture2()
	{
		GameObject.Find("aBug").renderer.material.mainTexture = bug2;
	}
}
