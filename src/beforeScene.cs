/*
 * Sends the player back one scene. Each frame it reads the shared SceneState.sceneNum and loads
 * the scene before it, and scene 1 goes back to the main menu. Because this runs in Update, the
 * load is requested on the first frame the object carrying this component is active.
 */
using UnityEngine;

public class beforeScene : MonoBehaviour {
 public void Update ()
 {
 
         // From the first scene, the object named BGM is destroyed before main_menu loads, so the
         // menu starts without it.
         if(SceneState.sceneNum==1)
         	{
		     Destroy(GameObject.Find("BGM"));
		     Application.LoadLevel("main_menu");
	      	}
	      	
	 if(SceneState.sceneNum==1) Application.LoadLevel("main_menu");
     // For values 2 to 20 the target is scene_(n-1); for example, sceneNum 5 loads scene_4. Any
     // value outside 1 to 20 loads nothing, and the component keeps polling every frame.
     if(SceneState.sceneNum==2) Application.LoadLevel("scene_1");
     if(SceneState.sceneNum==3) Application.LoadLevel("scene_2");
     if(SceneState.sceneNum==4) Application.LoadLevel("scene_3");
     if(SceneState.sceneNum==5) Application.LoadLevel("scene_4");
     if(SceneState.sceneNum==6) Application.LoadLevel("scene_5");
     if(SceneState.sceneNum==7) Application.LoadLevel("scene_6");
     if(SceneState.sceneNum==8) Application.LoadLevel("scene_7");
     if(SceneState.sceneNum==9) Application.LoadLevel("scene_8");
     if(SceneState.sceneNum==10) Application.LoadLevel("scene_9");
     if(SceneState.sceneNum==11) Application.LoadLevel("scene_10");
     if(SceneState.sceneNum==12) Application.LoadLevel("scene_11");
     if(SceneState.sceneNum==13) Application.LoadLevel("scene_12");
     if(SceneState.sceneNum==14) Application.LoadLevel("scene_13");
     if(SceneState.sceneNum==15) Application.LoadLevel("scene_14");
     if(SceneState.sceneNum==16) Application.LoadLevel("scene_15");
     if(SceneState.sceneNum==17) Application.LoadLevel("scene_16");
     if(SceneState.sceneNum==18) Application.LoadLevel("scene_17");
     if(SceneState.sceneNum==19) Application.LoadLevel("scene_18");
     if(SceneState.sceneNum==20) Application.LoadLevel("scene_19");
	}
}
