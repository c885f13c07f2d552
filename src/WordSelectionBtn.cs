/*
 * Routes clicks on the word selection screen by the name of the object UICamera last hit. Back and
 * Home play a sound and pass SceneTransition a method that loads a scene. Left and Right play a
 * click sound and slide the manager's pages. Other names do nothing.
 */
using UnityEngine;

public class WordSelectionBtn : MonoBehaviour {
	
	public WordSelectionManager WSManager;
	
	void OnClick(){
		if(UICamera.lastHit.transform.name == "Back_btn"){
			
			WSManager.sound.MakeCameraSound();
			
			SceneTransition.instance.ChangeScene(Level);
			
		}else if(UICamera.lastHit.transform.name == "Home_btn"){		
			
			WSManager.sound.MakeCameraSound();
			
			SceneTransition.instance.ChangeScene(GameSelection);
			
		}else if(UICamera.lastHit.transform.name == "Left_Btn"){
			
			WSManager.sound.MakeClickSound();
			
			WSManager.SlidePrevious();
			
		}else if(UICamera.lastHit.transform.name == "Right_Btn"){
			
			WSManager.sound.MakeClickSound();
			
			WSManager.SlideNext();
		}
	}	
	
	void 	GameSelection(){
		Application.LoadLevel("GameSelection");
	}
	
	void 	Level(){
		Application.LoadLevel("Level");	
	}
	
}
