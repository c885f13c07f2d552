/*
 * Forwards background clicks to the owning WordBox, so they select its number.
 */
using UnityEngine;

public class WordBoxBackground : MonoBehaviour {
	
	public WordBox wordBox;
	
	void OnClick(){
		wordBox.OnClick();
	}
	
}
