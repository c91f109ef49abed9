/*
 * Static sText and word hold values shared by other scripts; word flips between ON and OFF.
 */
using UnityEngine;

public class sayText : MonoBehaviour {

	public static int sText;
	public static string word = "OFF";
}
