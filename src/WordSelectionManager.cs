/*
 * Builds the paged word-selection screen and scrolls between its pages. Start shows the saved
 * money, creates one BoxPage per group of up to maxBox words (boxes for played words are shown
 * inactive), and records a scroll offset for each page, 750 units apart. SlideNext and
 * SlidePrevious find the nearest page from the scroll position and start a smoothed 0.6 s move,
 * which Update applies to both the panel clip and its position. Clicking a box stores the chosen
 * question and loads the Fix scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class WordSelectionManager : MonoBehaviour {
	
	const float move_time = 0.6f;
	
	public UILabel				Money_Label;
	
	public BoxPage				BoxPagePrefab;
	public UIGrid				Panel;
	
	public GameObject			GOScrollbar;
	
	public SoundManager	sound;
	
	private float t = 0;
	private float from;
	private float to;
	private bool isMoving = false;
	
	private List<float> box_offset = new List<float>();
	
	int NumberOfWord{
		get{
			return WordSelectionRandom.GetNumberWord(Game.Instance.nowGame, Game.Instance.nowCategory, Game.Instance.nowLevel);
		}
	}
	
	List<bool> FinishList{
		get{
			if(Game.Instance.nowGame == Game.Type.Fix){
				return SaveMemory.Instance.getFixList(Game.Instance.nowCategory,Game.Instance.nowLevel);
			}
			if(Game.Instance.nowGame == Game.Type.Plug){
				return SaveMemory.Instance.getPlugList(Game.Instance.nowCategory,Game.Instance.nowLevel);
			}
			return new List<bool>();
		}
	}
	
	/// <summary>
	/// Returns the page nearest the current scroll x. Offsets run 0, -750, -1500 and so on, so x =
	/// -1000 lies 250 from page 1 and 500 from page 2, giving page 1. Scrolling beyond the last
	/// offset gives the last page.
	/// </summary>
	int index{
		get{
			float compare = GOScrollbar.transform.localPosition.x;
			
			if (compare == 0){
				return 0;
			}
			
			for (int i = 0; i < box_offset.Count -1; i++){
				float offset1 = box_offset[i];
				float offset2 = box_offset[i+1];
				if (offset1 >= compare  && compare >= offset2){
					float diff1 = Mathf.Abs(offset1 - compare);
					float diff2 = Mathf.Abs(offset2 - compare);
					if(diff1 < diff2){
						return i;
					}
					return i+1;
				}
			}
			
			if ( compare <= box_offset[box_offset.Count -1] ){
				return box_offset.Count -1;
			}
			return 0;
		}
	}
	
	// Use this for initialization
	void Start () {
		refreshMoney();
		
		generateBoxPages();
		
		initScrollButton();
	}
	
	// Update is called once per frame
	void Update () {
		MoveScrolBalByArrow();
	}
	
	public void generateBoxPages(){
		for(int i=0;i<NumberOfWord;){
			int sizeBox = BoxPagePrefab.maxBox;
			// The last page takes the remainder. With 32 words, pages start at 0, 15 and 30, and
			// the last page spans 30..31.
			if(i+BoxPagePrefab.maxBox>NumberOfWord){
				sizeBox = NumberOfWord-i;
			}
			int end = i+sizeBox-1;
			Debug.Log(">> "+i.ToString()+" "+end.ToString());
			
			GameObject go = (GameObject)Instantiate(BoxPagePrefab.gameObject);
			go.name = "Box Page"+i.ToString();
			go.transform.parent = Panel.transform;
			go.transform.localScale = new Vector3(1,1,1);
			go.transform.localPosition = new Vector3(0,27.5f,0);
			
			BoxPage box = go.GetComponent<BoxPage>();
			box.WSManager = this;
			box.generateBoxs(i,end,getActiveListRange(i,end));
			
			i+=BoxPagePrefab.maxBox;
		}
		Panel.repositionNow = true;
	}
	
	List<bool> getActiveListRange(int startIndex, int endIndex){
		List<bool> list = new List<bool>();
		for(int i=startIndex;i<=endIndex;i++){
			// A box is active when its word has not been played yet. i indexes
			// WordSelectionRandom.played directly by word number.
			list.Add(!WordSelectionRandom.played[i]);
		}
		return list;
	}
	
	
	void refreshMoney(){
		Money_Label.text = SaveMemory.Instance.getMoney().ToString();
	}
	
	////////////////// Method /////////////////
	public void 	clickNumber(int number){
		Game.Instance.nowNO = WordSelectionRandom.GetQuestionByIndex(number);
		Game.Instance.isRandomMode = false;
		
		sound.MakeCameraSound();
		
		SceneTransition.instance.ChangeScene(WordFix);
		
		Debug.Log("CLICK "+number);
	}
	
	void 	WordFix(){
		Application.LoadLevel("Fix");
	}
	
	void callback(){
		Debug.Log("DONE");
	}
	
	public void SlideNext (){
		if (isMoving) { return; }
		// Presses are ignored while a move is running. The target is clamped, so sliding past
		// either end stays on the end page.
		int i = Mathf.Clamp(index +1, 0, box_offset.Count-1);
		MoveTo(box_offset[i]);
	}
	
	public void SlidePrevious (){
		if (isMoving) { return; }
		int i = Mathf.Clamp(index -1, 0, box_offset.Count-1);
		MoveTo(box_offset[i]);
	}
	
	void MoveScrolBalByArrow(){
		if (! isMoving) { return; }
		
		t += Time.deltaTime;
		
		// SmoothStep eases the move in and out over move_time. It clamps t/move_time above 1 on
		// the final frame, so the move lands exactly on to.
		float y = Mathf.Lerp(from, to, Mathf.SmoothStep(0f, 1f, t / move_time));
		
		////// modify for scoll bar size ///////
		Vector4 v = GOScrollbar.GetComponent<UIPanel>().clipRange;
		// The clip x is kept as the negative of the panel x, so the clipped area follows the shift
		// in content.
		v.x = -y;
		GOScrollbar.GetComponent<UIPanel>().clipRange = v;
		
		Vector3 tmp = GOScrollbar.transform.localPosition;
		tmp.x = y;
		GOScrollbar.transform.localPosition = tmp;
		
		if (t >= move_time){ 
			from = to;
			isMoving = false; 
		}
	}
	
	void MoveTo (float _to){
		t = 0;
		isMoving = true;
		to = _to;
		from = GOScrollbar.transform.localPosition.x;
	}
	
	void initScrollButton(){
		float width = -750;
		float value = 0;
		// One offset is recorded per page. For example, 32 words at 15 per page gives 3 pages,
		// with offsets 0, -750 and -1500.
		int pageNumber = Mathf.CeilToInt((float)NumberOfWord / BoxPagePrefab.maxBox);
		for(int i=0;i<pageNumber;i++){
			box_offset.Add(value);
			value += width;	
		}
	}
}
