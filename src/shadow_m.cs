/*
 * Each frame, eases this object toward shdowPosition_m, covering deltaTime×20 of the gap.
 */
using UnityEngine;

public class shadow_m : MonoBehaviour {

	void Update () {
		GameObject move = GameObject.Find("shdowPosition_m");
		transform.position=Vector3.Lerp(transform.position, move.transform.position, Time.deltaTime*20);
	}
}
