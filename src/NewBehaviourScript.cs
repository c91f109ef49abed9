/*
 * A MonoBehaviour with an empty constructor and an Update that does nothing each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript: MonoBehaviour
{
	public NewBehaviourScript () {}
	
	public void  Update ()
	{
	}
}
