/*
 * Keeps the first instance across scene loads and quits the app when Escape is pressed.
 */
using UnityEngine;

public class ExitAndroid : MonoBehaviour {

	public static bool isLoaded = false;
	void Awake()
	{
		if(!isLoaded)
			DontDestroyOnLoad(transform.gameObject);
		isLoaded = true;
	}
	
	void Update () {
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
	}		
}
