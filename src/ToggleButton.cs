using UnityEngine;

[System.Serializable]
public class ToggleButton : MonoBehaviour {

public Texture Up;
public Texture Down;
public bool toggle = true;

public void Update () {

if (Input.GetMouseButtonDown(0) && this.guiTexture.HitTest (Input.mousePosition)){
 
// Both branches pass the same value; onToggle flips the flag.
if(toggle) onToggle(toggle); else onToggle (toggle) ;


}

}

public void onToggle (object toggle)
{
this.toggle = !this.toggle;
guiTexture.texture = this.toggle ? Up : Down;
GameBootstrap.bgm = this.toggle ? 1 : 0;
}
}
