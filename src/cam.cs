/*
 * Empty component whose Update does nothing each frame.
 */
using UnityEngine;

public class cam : MonoBehaviour {
	public void Update()
	{
	}
}
