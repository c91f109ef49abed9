/*
 * Sets target's main texture to BallTexture whenever myAnimationEvent is called.
 */
using UnityEngine;

public class ball : MonoBehaviour {
	
	public Transform target;
	
	public Texture2D BallTexture;

	public void  myAnimationEvent (){
	target.renderer.material.mainTexture = BallTexture;
	}
}
