using UnityEngine;

[System.Serializable]
public class ToggleButton : MonoBehaviour {

public Texture Up;
public Texture Down;
public bool toggle = true;

public void Update () {

if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest (Input.mousePosition)){
 
// Both branches pass the same value, and the flag itself is never changed here.
if(toggle) onToggle(toggle); else onToggle (toggle) ;


}

}

public void onToggle (object toggle)
{
}
}
