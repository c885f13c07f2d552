/*
 * Loads a scene through an intermediate "LightLoad" scene: loadScene stores the target statically,
 * and Start there loads it.
 */
using UnityEngine;

public class LightLoadManager : MonoBehaviour {
		
		public static string sceneToLoad = string.Empty;
		
		public static void loadScene(string scene){
				sceneToLoad = scene;
				Application.LoadLevel("LightLoad");
		}
		
		void Start () {
				Debug.Log("Loading to " + sceneToLoad);
				Application.LoadLevel(sceneToLoad);
		}
	
	
		void Update () {
	
		}
		
}
