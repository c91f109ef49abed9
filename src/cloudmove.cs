/*
 * Drifts the object back and forth along x at 0.2 units per second between -8 and 6. Phase holds
 * the direction: 1 moves left and 2 moves right.
 */
using UnityEngine;

public class cloudmove : MonoBehaviour {
	
	public int Phase = 1;
	public void Update()
		{
		Vector3 position;
		if(transform.position.x>-8 && Phase==1)
			{
			position = transform.position;
			position.x -= 0.2f * Time.deltaTime;
			transform.position = position;
			}
	
		// Reaching -8 switches to rightward motion and nudges the object back inside the range.
		if(transform.position.x <= -8)
			{
			position = transform.position;
			position.x += 0.2f * Time.deltaTime;
			transform.position = position;
			Phase = 2;
			}
		else if(transform.position.x < 6 && Phase==2)
			{
			position = transform.position;
			position.x += 0.2f * Time.deltaTime;
			transform.position = position;
			}
		else if(transform.position.x >= 6 && Phase == 2)
			Phase = 1;
		}
	
}
