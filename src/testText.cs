using UnityEngine;

public class testText : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		((TextMesh)GetComponent(typeof(TextMesh))).text = "a바보바보바보바보a";
	}
	
	void OnGUI()
	{
		GUI.Box (new Rect (2, 2, 300, 796), "바보바");	
	}
	

}
