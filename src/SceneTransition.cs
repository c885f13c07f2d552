/*
 * Lazily provides one shared transition object: instance reuses the one in the scene, or else
 * creates an empty GameObject carrying this component. Start shows the overlay at height sizeY and
 * plays its animation. ChangeScene sets the Change_scene clip's speed to 1 and may store a
 * callback that AnimationFinish runs. OnStop sets that speed to 0, and Hide collapses the y scale
 * to 0.
 */
using UnityEngine;
using System;

public class SceneTransition : MonoBehaviour {
	
	public float sizeY = 281.5f;
	private Action Callback;
	private static SceneTransition s_instance = null;
	public static SceneTransition instance{
		get{
			if(s_instance == null)
				s_instance = FindObjectOfType(typeof(SceneTransition)) as SceneTransition;
		
			if(s_instance == null) {
				GameObject go = new GameObject("SceneTransition");
				s_instance = go.AddComponent(typeof(SceneTransition)) as SceneTransition;
			}
		
			return s_instance;
		}
	}
	
	
	void Start () {
		
		Play();
	
	}
	public void Play()
	{		
		Show();
		gameObject.animation.Play();
	}
	public void ChangeScene(Action callback)
	{
		gameObject.animation["Change_scene"].speed = 1;
		Callback = callback;
	}
	
	public void ChangeScene()
	{
		gameObject.animation["Change_scene"].speed = 1;
	}
	
	void OnStop()
	{
			gameObject.animation["Change_scene"].speed = 0;
	}
	
	void AnimationFinish()	
	{
		// With no stored callback, finishing does nothing.
		if(Callback == null) return;
		Callback();
	}
	public void Show()
    {
    	Vector3 scale = gameObject.transform.localScale;
    	scale.y = sizeY;                                         
    	gameObject.transform.localScale = scale;
    }
    public void Hide()
    {
    	Vector3 scale = gameObject.transform.localScale;
    	scale.y = 0;                                         
    	gameObject.transform.localScale = scale;
    }
	
	float time = 0;
	int num = 0;
	void UnitTest()
	{		
		time += Time.deltaTime;
		if(time>3)
		{
			if(num%2 ==0)
				Play();
			if(num%2 ==1)
				ChangeScene();
			time = 0;
			num++;
		}		
	}
}
