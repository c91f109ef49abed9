/*
 * Sets the main texture of the scene objects named "gami" or "yBird" to one of two shared
 * textures, looking the object up by name on each call.
 */
using UnityEngine;

[System.Serializable]
public class gamiTexture : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Both objects use this same pair of textures.
	/// </summary>
	public Texture2D textureA; 
	public Texture2D textureB; 

	public gamiTexture ()
	{
	}
	public void gamiA ()
	{
		GameObject.Find("gami").renderer.material.mainTexture=textureA;
	}
	public void gamiB ()
	{
		GameObject.Find("gami").renderer.material.mainTexture=textureB;
	}

	public void ybA ()
	{
		GameObject.Find("yBird").renderer.material.mainTexture=textureA;
	}

	public void ybB ()
	{
		GameObject.Find("yBird").renderer.material.mainTexture=textureB;
	}
}
