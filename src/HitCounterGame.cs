/*
 * Counts trigger contacts with objects tagged "enemy" during a countdown from gameLength seconds,
 * and shows both values each frame. Falling below y = -3 ends the round once, and running out of
 * time loads scene 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class HitCounterGame : MonoBehaviour {
public int gameLength = 30;
public  GUIText timerText;
public float timeLeft ;
public GUIText hitCount;
public  int numHits ;
public bool hasLost ;
public int bestScore ;
public int lastBest ;
public bool velocityWasStored ;
	
	public void OnTriggerEnter(Collider otherObj){
	Debug.Log("Thanks");
	if(otherObj.tag == "enemy")
		numHits++;
	}
	
public Vector3 storedVelocity;


public void   Start () {
	 timeLeft = gameLength;
		}
	
public void   Update () {
	string hitString; 
		if(!hasLost) hitString = numHits.ToString(); 
		else
			{
		hitString = "Hits:" + numHits.ToString() + "\nYour best:" + bestScore;
		// lastBest holds the best from before this round, so the record line shows only when this
		// round raised bestScore, e.g. 5 hits against an earlier best of 3.
		if(bestScore > lastBest) hitString +=  ("\nNEW RECORD!");
		 } 
	
	 

	timeLeft -= Time.deltaTime;
	if(timeLeft < 0){
		timeLeft = 0;
		Time.timeScale = 0;
		Application.LoadLevel(0);
		}
		else Time.timeScale = 1;
	timerText.text = "Time : " + timeLeft;
	hitCount.text = hitString;
	
	if(transform.position.y < -3 && !hasLost)	{
		
		hasLost =  true;
		lastBest = bestScore;
		if(numHits > bestScore) bestScore = numHits;
		}


	}
}
