/*
 * Handles the home screen buttons: start, credits and a music toggle. Each button is identified by
 * the name of the object the UI camera last hit. The mute state is held in a static field, so it
 * survives scene reloads. When the music button wakes, it reapplies that state.
 */
using UnityEngine;

public class HomeBtn : MonoBehaviour {

	public SoundManager sound;
	void Awake () {		
		if(transform.name == "Music_Btn"){			
			// A state of 1 means muted: (1+1)%2 is 0.
			if((state+1) %2 == 0)
				OnMuteMusic();
			else
				OnUnMuteMusic();								
		}
		
	}
	/// <summary>
	/// 0 means the music is playing and 1 means it is muted. Being static, the value is shared by
	/// every instance and persists across scenes.
	/// </summary>
	static int state = 0;
	
	void OnClick()
	{
		if(UICamera.lastHit.transform.name == "Start_Btn"){
			sound.MakeCameraSound();
			SceneTransition.instance.ChangeScene(GameSelection);
			
		}
		else if(UICamera.lastHit.transform.name == "Credit_Btn"){
			sound.MakeCameraSound();
			SceneTransition.instance.ChangeScene(Credit);
		}
		else if(UICamera.lastHit.transform.name == "Music_Btn"){		
			if(state ==0)
				OnMuteMusic();
			else
				OnUnMuteMusic();				
				
			state = (state+1)%2;		
			
		}


	}
	void GameSelection()
	{
		Application.LoadLevel("GameSelection");
	}
	void Credit()
	{
		Application.LoadLevel("Credit");
	}
	
	void OnMuteMusic()
	{
		UIImageButton uiImageBtn = gameObject.GetComponent<UIImageButton>();
		sound.StopAllSound();	

		// The hover sprite shows the opposite state, previewing what a click will do.
		uiImageBtn.normalSprite = "musicCloseBtn_HomePage";
    	uiImageBtn.hoverSprite = "musicBtn_HomePage";		
    	uiImageBtn.pressedSprite = "musicCloseBtn_HomePage";
	}
	void OnUnMuteMusic()
	{
		UIImageButton uiImageBtn = gameObject.GetComponent<UIImageButton>();
		sound.PlayAllSound();	
		
		uiImageBtn.normalSprite = "musicBtn_HomePage";
    	uiImageBtn.hoverSprite = "musicCloseBtn_HomePage";		
    	uiImageBtn.pressedSprite = "musicBtn_HomePage";
	}
}
