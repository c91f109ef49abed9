/*
 * Loops a GUITexture through unit2, unit1, unit2, unit1, unit3 at 1, 3, 5, 5.25 and 5.5 seconds,
 * then back to unit1 at 8.5 seconds, restarting the cycle.
 */
using UnityEngine;

[System.Serializable]
public class TimedTextureSwap : UnityEngine.MonoBehaviour
{
	
	public Texture2D unit1;
	public Texture2D unit2;
	public Texture2D unit3;
	public float uTimer = 0f;
	public int uStep = 0;
	public GUITexture guitexture;

	public TimedTextureSwap ()
	{
		
	}
	public void Start ()
	{
		uStep = 0;
	}
	public void Update ()
	{
		uTimer += Time.deltaTime;
		// The steps run in order within one call, so a frame jumping from 4.9 to 5.6 seconds
		// applies three swaps and ends on unit3.
		if (uTimer > 1 && uStep == 0) {
			guitexture.texture = unit2;
			uStep = 1;
		}
		if (uTimer > 3 && uStep == 1) {
			guitexture.texture = unit1;
			uStep = 2;
		}
		if (uTimer > 5 && uStep == 2) {
			guitexture.texture = unit2;
			uStep = 3;
		}
		if (uTimer > 5.25f && uStep == 3) {
			guitexture.texture = unit1;
			uStep = 4;
		}
		if (uTimer > 5.5f && uStep == 4) {
			guitexture.texture = unit3;
			uStep = 5;
		}
		if (uTimer > 8.5f && uStep == 5) {
			guitexture.texture = unit1;
			uStep = 0;
			// Resetting both counters restarts the cycle from its first swap.
			uTimer = 0.0f;
		}
	}

}
