/*
 * Drives a vertically scrolled game-selection menu. The current choice comes from the scroll
 * content's y position, snapped to the nearest of six offsets. Every frame, Update refreshes the
 * name and description labels for that choice and advances any running slide. SlideNext and
 * SlidePrevious start an eased slide to a neighbouring offset. Go stores the chosen game type in
 * the shared Game instance and loads the matching scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSelectionManager : MonoBehaviour {

	public TextEffectAppear TextEffect;
	public UILabel Name_Label;
	public UILabel Des_Label;
	public UILabel Money_Label; 
	
	public UIScrollBar scrollbar;
	public SoundManager sound;
	private string[,] descriptions;
	private Game.Type[] gamelist;
	
	/// <summary>
	/// Y positions of the six boxes, in content units, filled by initScrollButton. The index getter
	/// and both slide methods read from it.
	/// </summary>
	private List<float> box_offset = new List<float>();
	public GameObject drag_scrollbar;
	private List<float> boxPositionList;
	
	/// <summary>
	/// Finds which bracketing pair of offsets holds the content's y and returns whichever end is
	/// nearer. For example, y = 500 lies between 337.8 and 675.6, with distances 162.2 and 175.6,
	/// so the result is 1. A y outside 0 to 1689 falls through to 0. The loop bound comes from
	/// boxPositionList, so both lists must keep six entries.
	/// </summary>
	private int index{		
		get{
		float pos = drag_scrollbar.transform.localPosition.y;
		if (pos == 0) return 0;		
		for(int i = 0; i< boxPositionList.Count-1 ; i++){
			float pos1 = box_offset[i];
			float pos2 = box_offset[i+1];
			if(pos1 <= pos && pos <= pos2){
				float dif1 = Mathf.Abs(pos1 - pos);
				float dif2 = Mathf.Abs(pos2 - pos);
				if(dif1 < dif2) return i ;
				else return (i+1);
			}			
		}
		return 0;				
		}
	
	}
	void Start () {
		
		// All four tables must be filled before the first Update, because index and the label
		// lookups read them.
		initDescriptions();
		initGamelist();
		initBoxPositionList();
		initScrollButton();
		
		refreshMoney();
		
	}
	
	void initBoxPositionList(){
		boxPositionList = new List<float>();
		
		boxPositionList.Add(0f);
		boxPositionList.Add(0.1847256f);
		boxPositionList.Add(0.3949085f);
		boxPositionList.Add(0.6050915f);
		boxPositionList.Add(0.8152744f);
		boxPositionList.Add(1f);				
	}
	
	
	
	void initDescriptions()
	{
		descriptions = new string[6, 2];
		descriptions[0, 0] = "Word PUNCH";
		descriptions[0, 1] = "Time Attack";
		descriptions[1, 0] = "Word PLUG";
		descriptions[1, 1] = "Puzzle Game";		
		descriptions[2, 0] = "Word Fix";
		descriptions[2, 1] = "Puzzle Game";
		descriptions[3, 0] = "SEARCH";
		descriptions[3, 1] = "Dictionary";		
		descriptions[4, 0] = "Word Tutor";
		descriptions[4, 1] = "Lesson";
		descriptions[5, 0] = "Instruction";
		descriptions[5, 1] = "How to play";
		
	}
	void initGamelist()
	{
		gamelist = new Game.Type[6];
		gamelist[0] = Game.Type.Punch;
		gamelist[1] = Game.Type.Plug;
		gamelist[2] = Game.Type.Fix;
		gamelist[3] = Game.Type.Search;
		gamelist[4] = Game.Type.Learn;
		gamelist[5] = Game.Type.Instruction;
	}
	
	void Update () {
		changeDescriptionLabel();
		
		MoveScrolBalByArrow();
	}
	
	void changeDescriptionLabel()
	{
		// Plays the text effect only when the selection actually changes; the labels themselves
		// are reassigned every frame.
		if(Name_Label.text != descriptions[index, 0]){
			TextEffect.Play();
		}
		Name_Label.text = descriptions[index, 0];
		Des_Label.text = descriptions[index, 1];
	}
	public void Go()
	{
		// Indices 0 to 2 are all word games and share the Category scene. The chosen type is
		// stored before loading, so the next scene can read it.
		Game.Instance.nowGame = gamelist[index];
		if(index ==0 || index == 1 || index == 2){
			Application.LoadLevel("Category");
		}
		else if(index == 3){
			Application.LoadLevel("Search");
		}
		else if(index == 4){
			Application.LoadLevel("Tutor");
		}
		else if(index == 5){
			Application.LoadLevel("Instruction");
		}
		
		
	}
	void refreshMoney(){
		Money_Label.text = SaveMemory.Instance.getMoney().ToString();
	}
	
	
	public void SlideNext(){
		
		// Ignores taps while a slide is running, so that from and to are not reset mid-animation.
		if(isMoving) return;
		
		// Clamping keeps the target within the six offsets, so pressing next on the last box
		// re-targets the last box.
		int i = Mathf.Clamp(index+1,0, box_offset.Count-1);
		MoveTo( box_offset[i] );	}
	
	
	
	public void SlidePrevious(){		
		
		if(isMoving) return;
		int i = Mathf.Clamp(index-1,0, box_offset.Count-1);
		MoveTo(box_offset[i]);
	}
	
	private const float move_time = 0.6f;
	private float t;
	private float from;
	private float to;
	private bool isMoving = false;
	
	private void MoveScrolBalByArrow(){
		if(!isMoving) return;
		t += Time.deltaTime;			

		// SmoothStep clamps its argument, so once t passes move_time the value lands exactly on
		// the target.
		float value = Mathf.Lerp(from, to, Mathf.SmoothStep(0,1, (t/move_time)) );
		Vector4 newClipingRange = drag_scrollbar.GetComponent<UIPanel>().clipRange;
			// Sets the clip region's y to the negative of the content's y, so the visible window
			// stays in place while the content moves.
			newClipingRange.y = -value;
		drag_scrollbar.GetComponent<UIPanel>().clipRange = newClipingRange;
		
		Vector3 pos =  drag_scrollbar.transform.localPosition;
		pos.y = value;
		drag_scrollbar.transform.localPosition = pos;

		if(t>=move_time){ from = to;  isMoving = false;}
	}
	private void MoveTo( float _to ){		
		
		t = 0;
		isMoving = true;
		to = _to;
		// The slide starts from wherever the content currently is, including a position left by
		// dragging.
		from = drag_scrollbar.transform.localPosition.y;
	}
	
	void initScrollButton(){
		box_offset.Add(0f);
		box_offset.Add(337.8f);
		box_offset.Add(675.6f);
		box_offset.Add(1013.4f);
		box_offset.Add(1351.2f);
		box_offset.Add(1689f);
	}
}
