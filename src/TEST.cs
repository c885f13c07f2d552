using UnityEngine;

public class TEST : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
}
