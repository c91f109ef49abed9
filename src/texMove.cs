using UnityEngine;

public class texMove : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Only moves after scene 1 starts; at 0.27 per second, 20 seconds shifts 5.4 units left.
		if(SceneState.startApp == "START")
		{
			Vector3 pos = transform.position;
			pos.x -= Time.deltaTime * 0.27f;
			transform.position = pos;
		}
	}
}
