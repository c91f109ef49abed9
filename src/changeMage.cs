/*
 * Times a change on this object: at 5 seconds it takes FirstTexture, at 12 it takes SecondTexture,
 * plays mageCube17_1 and hides mShadow, and at 13.2 it shows foot and hides unit.
 */
using UnityEngine;

public class changeMage : MonoBehaviour {
	
	
	
	public Transform mShadow;
	
	public float aTimer;
	public int step;
	
	public Texture2D FirstTexture;
	public Texture2D SecondTexture;
	
	public Transform unit;
	public Transform foot;
	
	// Use this for initialization
	void Start () {

	
		step = 0;
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(aTimer < 15) aTimer += Time.deltaTime;
		
		
		if(aTimer > 5){
			if(step == 0){
				
				renderer.material.mainTexture = FirstTexture;
				
				step = 1;
			}
		}
		    
		if(aTimer > 12){
			if(step == 1){
				
				renderer.material.mainTexture = SecondTexture;
				
				GameObject.Find("mageCube").animation.Play("mageCube17_1");
				
				
				mShadow.active = false;
				
				step = 2;
			}
		}
		
		// step reaches 2 only through the 12-second block, so this waits for that block even after
		// 13.2 seconds.
		if(aTimer > 13.2f){
			if(step == 2){
				foot.active = true;
				unit.active = false;
				step = 3;
			}
		}
		
	}
}
