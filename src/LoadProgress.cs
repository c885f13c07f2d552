/*
 * Roughly once per second, writes WWWManager's progress text into this object's TextMesh,
 * resetting the timer after each write.
 */
using UnityEngine;

public class LoadProgress : MonoBehaviour {
	
	private float t = 0.0f;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		timeDelay();
	}
	
	void Progession()
	{
		var label = GetComponent<TextMesh>();
		label.text = WWWManager.GetProgress();
	}

	void timeDelay()
	{
		t += Time.deltaTime;
		if(t > 1.0f)
		{
			Progession ();
			t = 0.0f;
		}
	}
	
}
