/*
 * Swaps the renderer's main texture on a timed sequence: First at 11 seconds, Second at 11.5,
 * Third at 12, back to Second at 14 and First at 16, where step lets each swap happen once and
 * only in that order.
 */
using UnityEngine;

public class changeGt : MonoBehaviour {
	
	
	
	public float aTimer;
	public int step;
	
	public Texture2D FirstTexture;
	public Texture2D SecondTexture;
	public Texture2D ThirdTexture;
	
	
	
	// Use this for initialization
	void Start () {

	
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Capped at 18, which is above the last swap at 16 seconds.
		if(aTimer < 18) aTimer += Time.deltaTime;
		
		
		if(aTimer > 11){
			if(step == 0){
				
				renderer.material.mainTexture = FirstTexture;
				
				step = 1;
			}
		}
		
		if(aTimer > 11.5f){
			if(step == 1){
				
				renderer.material.mainTexture = SecondTexture;
				
				step = 2;
			}
		}
		
		if(aTimer > 12){
			if(step == 2){
				
				renderer.material.mainTexture = ThirdTexture;
				
				step = 3;
			}
		}
		
		if(aTimer > 14){
			if(step == 3){
				
				renderer.material.mainTexture = SecondTexture;
				
				step = 4;
			}
		}
		
		if(aTimer > 16){
			if(step == 4){
				
				renderer.material.mainTexture = FirstTexture;
				
				step = 5;
			}
		}
		
		
	}
}
