/*
 * A numbered, clickable box in the word selection grid: it swaps its background between two sprite
 * names and reports its stored number to the manager on click.
 */
using UnityEngine;

public class WordBox : MonoBehaviour {
	
	public UISprite 			Background;
	public UILabel 				Number_Label;
	public WordSelectionManager WSManager;
	
	private int _number;
	
	
	public float 	BoxWidth{
		get{
			return Background.transform.localScale.x;
		}
	}
	public float 	BoxHeight{
		get{
			return Background.transform.localScale.y;
		}
	}
	
	public void setActive(){
		Background.spriteName = "Box_WordSelection0001";
	}
	
	public void setUnactive(){
		Background.spriteName = "Box_WordSelection0002";
	}
	
	/// <summary>
	/// The stored number is zero-based and the label is one-based, so setNumber(0) shows "1".
	/// </summary>
	public void setNumber(int number){
		_number = number;
		Number_Label.text = (number+1).ToString();
	}
	
	public void OnClick(){
		WSManager.clickNumber(_number);
	}
}
