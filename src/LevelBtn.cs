/*
 * Dispatches NGUI clicks on the level screen by the name of the last-hit object to the assigned
 * LevelManager. Every matched name plays a sound first: the click sound for the Left and Right
 * arrows, and the camera sound for the rest. Back and Home hand a scene-loading method to the
 * shared SceneTransition instead of loading directly. The three difficulty boxes call goClick with
 * indexes 0, 1 and 2.
 */
using UnityEngine;
public class LevelBtn : MonoBehaviour {

	public LevelManager LManager;
	
	void OnClick()
	{
		if(UICamera.lastHit.transform.name == "Back_btn")
		{
			LManager.sound.MakeCameraSound();
			SceneTransition.instance.ChangeScene(Category);
		}
		else if(UICamera.lastHit.transform.name == "Home_btn")
		{
			LManager.sound.MakeCameraSound();
			SceneTransition.instance.ChangeScene(GameSelection);
		}
		else if(UICamera.lastHit.transform.name == "Go_btn")
		{
			LManager.sound.MakeCameraSound();
			LManager.goClick ();
		}
		else if(UICamera.lastHit.transform.name == "All_btn")
		{
			LManager.sound.MakeCameraSound();
			LManager.allWordClick ();
		}
		else if(UICamera.lastHit.transform.name == "Close_btn")
		{
			LManager.sound.MakeCameraSound();
			LManager.hideConfirmBox();
		}
		else if(UICamera.lastHit.transform.name == "OK_btn")
		{
			LManager.sound.MakeCameraSound();
			LManager.confirmUnlock ();
		}
		else if(UICamera.lastHit.transform.name == "Left_Btn")
		{
			LManager.sound.MakeClickSound();
			LManager.SlidePrevious();
		}
		else if(UICamera.lastHit.transform.name == "Right_Btn")
		{
			LManager.sound.MakeClickSound();
			LManager.SlideNext ();
		}
		else if(UICamera.lastHit.transform.name == "01_Beginner Box")
		{
			LManager.sound.MakeCameraSound();
			LManager.goClick (0);
		}
		else if(UICamera.lastHit.transform.name == "02_Intermediate Box")
		{
			LManager.sound.MakeCameraSound();
			LManager.goClick (1);
		}
		else if(UICamera.lastHit.transform.name == "03_Expert Box")
		{
			LManager.sound.MakeCameraSound();
			LManager.goClick (2);
		}

	

	}
	void Category()
	{
		Application.LoadLevel("Category");
	}
	void GameSelection()
	{
		Application.LoadLevel("GameSelection");
	}
}
