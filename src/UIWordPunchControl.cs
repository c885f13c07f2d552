/*
 * Updates a word-punch game's HUD and wires its buttons. The text setters write strings into the
 * tk2d text meshes on the level, category, timer and score objects. The callback setters hand
 * actions to the components on the two answer objects and the back button. DisableUI and EnableUI
 * switch the answer objects' circle colliders off and on.
 */
using UnityEngine;

public class UIWordPunchControl : MonoBehaviour {
	
	public GameObject Correct;
	public GameObject Wrong;
	public GameObject Score;
	public GameObject Level;
	public GameObject Category;
	public GameObject Timer;
	public GameObject BackButton;

	// Use this for initialization
	void Start () {
	
	}
	
	public void SetLevel(string message){
		SetText (Level, message);
	}
	
	public void SetCategory(string message){
		SetText (Category, message);
	}
	
	/// <summary>
	/// Sets the timer colour back to white each call, so a colour set by the two-argument overload
	/// doesn't carry over.
	/// </summary>
	public void SetTimer(string message){
		SetText (Timer, message);
		SetColor (Timer, Color.white);
	}
	
	public void SetTimer(string message, Color col){
		SetText (Timer, message);
		SetColor (Timer, col);
	}
	
	public void SetScore(string message){
		SetText (Score, message);
	}
	
	public void SetCallbackCorrectAnswer(System.Action f){
		Correct.GetComponent<UIAnswerButtonInteract>().SetCallBack(f);
	}
	
	public void SetCallbackWrongAnswer(System.Action f){
		Wrong.GetComponent<UIAnswerButtonInteract>().SetCallBack(f);
	}
	
	public void SetCallbackBackButton(System.Action f){
		BackButton.GetComponent<UIBackButtonInteract>().SetCallback(f);
	}
	
	/// <summary>
	/// With the CircleCollider2D components off, the two answer objects no longer register hits
	/// until EnableUI runs.
	/// </summary>
	public void DisableUI(){
		Correct.GetComponent<CircleCollider2D>().enabled = false;
		Wrong.GetComponent<CircleCollider2D>().enabled = false;
	}
	
	public void EnableUI(){
		Correct.GetComponent<CircleCollider2D>().enabled = true;
		Wrong.GetComponent<CircleCollider2D>().enabled = true;
	}
	
	/// <summary>
	/// An object without a tk2dTextMesh is skipped silently; Commit follows the text change so the
	/// mesh takes the new string.
	/// </summary>
	private void SetText(GameObject go, string txt){
		tk2dTextMesh tm = go.GetComponent<tk2dTextMesh>();
		if(tm == null){ return; }
		tm.text = txt;
		tm.Commit();
	}
	
	private void SetColor(GameObject go, Color col){
		tk2dTextMesh tm = go.GetComponent<tk2dTextMesh>();
		if(tm == null){ return; }
		tm.color = col;
	}
}
