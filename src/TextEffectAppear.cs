/*
 * Controls the object's default animation clip: Play starts it, while Pause and Continue freeze or
 * resume it by setting its speed.
 */
using UnityEngine;

public class TextEffectAppear : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
		

	
	}
	public void Play()
	{
		gameObject.animation.Play();
	}
	
	public void Continue()
	{		
		gameObject.animation[gameObject.animation.clip.name].speed = 1f;
	}
	
	public void Pause()
	{
		Debug.Log (gameObject.animation.clip.name);
		gameObject.animation[gameObject.animation.clip.name].speed = 0f;
	}
}
