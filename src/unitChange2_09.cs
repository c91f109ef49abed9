using UnityEngine;

/// <summary>
/// Page 9's first figure: once touch_wBird.hG sets startMoveH to "GO", it runs unitChange_menu's
/// texture cycle on its renderer. Each visit to the page puts the flag back to "STOP" at its start.
/// </summary>
public class unitChange2_09 : MonoBehaviour {

	static public string startMoveH = "STOP";

	public Texture2D unit1;
	public Texture2D unit2;
	public Texture2D unit3;
	public float uTimer;
	public int uStep;

	public virtual void Start () {
		startMoveH = "STOP";
	}

	public virtual bool released()
	{
		return startMoveH == "GO";
	}

	public void Update () {
		if (!released()) return;
		uTimer += Time.deltaTime;
		if (uTimer > 1 && uStep == 0)
		{
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if (uTimer > 3 && uStep == 1)
		{
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if (uTimer > 5 && uStep == 2)
		{
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if (uTimer > 5.25f && uStep == 3)
		{
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if (uTimer > 5.5f && uStep == 4)
		{
			renderer.material.mainTexture = unit3;
			uStep = 5;
		}
		if (uTimer > 8.5f && uStep == 5)
		{
			renderer.material.mainTexture = unit1;
			uStep = 0;
			uTimer = 0;
		}
	}
}
