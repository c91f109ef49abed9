using UnityEngine;

/// <summary>
/// Page 9's second figure: the same texture cycle as unitChange2_09, released by startMoveG.
/// </summary>
public class unitChange3_09 : unitChange2_09 {

	static public string startMoveG = "STOP";

	public override void Start () {
		startMoveG = "STOP";
	}

	public override bool released()
	{
		return startMoveG == "GO";
	}
}
