/*
 * Writes the fixed version string into this object's UILabel at start.
 */
using UnityEngine;

public class Version : MonoBehaviour {

	private string version = "1.14";
	void Start () {
		
		UILabel label = GetComponent<UILabel>();
		label.text = "VERSION : " + version;
		
	}
}
