/*
 * Sets the texture of the object named mouse to m1 or m2, but only while target is active.
 */
using UnityEngine;

public class mouse1_ban : MonoBehaviour {
	public Texture2D m1;
	public Texture2D m2;
	public GameObject target;
	
	public void ShowMouseTexture1()
	{
		if (target.active)
			GameObject.Find("mouse").renderer.material.mainTexture = m1;
	}
	
	public void ShowMouseTexture2()
	{
		if (target.active)
			GameObject.Find("mouse").renderer.material.mainTexture = m2;
	}
}
