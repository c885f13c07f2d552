/*
 * Runs a level-selection screen where three level boxes scroll horizontally. The shared state is
 * GOScrollbar's local x. index snaps it to the nearest box_offset entry, and ratio turns it into a
 * fractional box position. Every frame these values drive the description label, the background
 * colour blend and the selected level. The arrow buttons start a timed smooth-step slide in
 * MoveTo, and Update advances it. A box click shows a purchase confirmation for a locked level;
 * otherwise it sets Game's selection and changes scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelManager : MonoBehaviour
{
	private const float move_time = 0.6f;
    public List<LevelBox> boxs;
	public UISprite Background;
	public List<Color> colorList;
	public UIScrollBar scrollbar;
	public GameObject GOScrollbar;
	public UILabel Level_Label;
	public UILabel Money_Label;
	public GameObject Explore_Btn;
	public SoundManager sound;
	public GameObject confirmBox;
	public UILabel price_label;
    private List<float> boxPositionList;
	/// <summary>
	/// Holds the scroll x for each box, descending from 0. index and ratio depend on this
	/// descending order to find the pair of offsets that brackets x.
	/// </summary>
	private List<float> box_offset = new List<float>();
    private string[] descriptions;
	private Level.Type[] levellist;
    
	private int index
	{
		get 
		{ 
			float x = GOScrollbar.transform.localPosition.x;
			// An x of exactly 0 maps to the first box without a search.
			if(x == 0.0f) return 0;
			for(int i = 0; i < box_offset.Count-1; i++)
			{
				float prev = box_offset[i];
				float next = box_offset[i+1]; 
				// Finds the bracketing pair and picks the nearer one, with ties going to the next
				// box. For example, x = -300 lies between 0 and -527.78; diffPrev is 300 and
				// diffNext is 227.78, so the result is 1.
				if(prev >= x && x >=next)
				{
					float diffPrev = Mathf.Abs(prev - x);
					float diffNext = Mathf.Abs(next - x);
					if(diffPrev < diffNext)
						return i;
					else
						return i + 1;
				}
			}
			// An x past the last offset maps to the last box. An x above 0 brackets nothing and
			// falls through to 0.
			if(x <= box_offset[box_offset.Count-1])
			{
				return box_offset.Count-1;
			}
			return 0;
		}
	}
	
	private float ratio
	{
		get
		{
			float x = GOScrollbar.transform.localPosition.x;
			for(int i = 0; i < box_offset.Count-1; i++)
			{
				float prev = box_offset[i];
				float next = box_offset[i+1];
				if(prev >= x && x >=next)
				{
					float diffPrev = Mathf.Abs(prev - x);
					// Here diffNext is the full gap between the two boxes, so the result is i plus
					// the fraction covered. For example, x = -263.89 gives 0 + 263.89/527.78 =
					// 0.5.
					float diffNext = Mathf.Abs(next - prev);
					return i + diffPrev/diffNext;
				}
			}
			if(x <= box_offset[box_offset.Count-1])
				return box_offset.Count-1;
			return 0.0f;
		}
	}
	
	private Game.Type gameSelect
	{
		get { return Game.Instance.nowGame; }
	}
	
	private Category.Type categorySelect
	{
		get { return Game.Instance.nowCategory; }
	}

	private Level.Type levelSelect
	{
		get { return levellist[index]; }
	}

    // Use this for initialization
    void Start()
    {
		// Start runs before the first Update, so descriptions, levellist and box_offset exist
		// before index and ratio read them each frame.
		this.initBoxPositionList();
        this.initDescriptions();
		this.initLevelList();
		this.initScrollButton();
		this.iniButton();
		this.refreshMoney();
		this.refreshLevelBox();
    }

    private void initBoxPositionList()
    {
        this.boxPositionList = new List<float>();
        this.boxPositionList.Add(0.0f);
        this.boxPositionList.Add(0.497609f);
        this.boxPositionList.Add(1.0f);
    }
	
	private void initDescriptions()
	{
		descriptions = new string[3];
		descriptions[0] = "Beginner";
		descriptions[1] = "Intermediate";
		descriptions[2] = "Expert";
	}
	
	private void initLevelList()
	{
		levellist = new Level.Type[] {
			Level.Type.beginner, 
			Level.Type.intermediate, 
			Level.Type.expert
		};
	}
	
	private void iniButton()
	{
		if(gameSelect == Game.Type.Punch)
		{
			Explore_Btn.SetActive(false);
		}
		
		else
		{
			Explore_Btn.SetActive(true);
		}
	}
	
	private void refreshLevelBox()
	{
		var memory = SaveMemory.Instance;
		for(int i = 0; i < levellist.Length; i++)
		{
			LevelBox box = boxs[i];
			// Expects boxs to hold at least as many entries as levellist, in the same order.
			// Unlocked boxes hide their progress, and locked boxes show their price.
			if(memory.getAccess(gameSelect, categorySelect, levellist[i]))
			{
				box.Unlock();
				box.hideProgress();
			}
			else
			{
				box.Lock();
				box.setPrice(Price.getPrice(gameSelect, categorySelect, levellist[i]));
			}
		}
	}
	
	void refreshMoney ()
	{
		this.Money_Label.text = SaveMemory.Instance.getMoney().ToString();
	}

    // Update is called once per frame
    void Update()
    {
		this.UpdateBackground();
		this.changeDescriptionLabel();
		this.MoveScrolBalByArrow();
    }
	
	private void changeDescriptionLabel()
	{
		Level_Label.text = descriptions[index];
	}
	
	private void UpdateBackground()
	{
		// The whole part of ratio picks a colour pair and the fraction blends them: ratio 0.5
		// gives halfway between colorList[0] and colorList[1]. At or past the last index, the last
		// colour is used.
		var sIndex = (int)ratio;
		if(sIndex >= colorList.Count - 1)
		{
			Background.color = colorList[colorList.Count-1];
			return;
		}
		var percent = ratio - sIndex;
		var color = colorList[sIndex];
		var nextColor = colorList[sIndex+1];
		
		var newColor = new Color();
		newColor.r = (color.r * (1-percent) + nextColor.r * percent);
		newColor.g = (color.g * (1-percent) + nextColor.g * percent);
		newColor.b = (color.b * (1-percent) + nextColor.b * percent);
		newColor.a = (color.a * (1-percent) + nextColor.a * percent);
		
		Background.color = newColor;
	}
	
	private void callback()
	{
		Debug.Log("DONE");
	}

	private void showConfirmBox()
	{
		this.price_label.text = Price.getPrice (this.gameSelect, this.categorySelect, this.levelSelect).ToString();
		confirmBox.GetComponent<TextEffectAppear>().Play();
		confirmBox.SetActive(true);
	}
	
	public void hideConfirmBox()
	{
		StartCoroutine (this._hideConfirmBox ());
	}

	/// <summary>
	/// Plays the closing text effect and waits 0.5 s before deactivating, so the effect can be
	/// seen.
	/// </summary>
	IEnumerator _hideConfirmBox ()
	{
		confirmBox.GetComponent<TextEffectAppear>().Continue();
		yield return new WaitForSeconds (0.5f);
		confirmBox.SetActive(false);
	}

	private bool isLock()
	{
		return false == SaveMemory.Instance.getAccess (gameSelect, categorySelect, levelSelect);
	}

	public void confirmUnlock()
	{
		Debug.Log ("Unlock");
		// On a successful purchase, closes the box and refreshes the money label and the lock
		// states. On failure, shakes the box for move_time seconds.
		if (Shop.buyAccess (gameSelect, categorySelect, levelSelect) == true) {
			this.hideConfirmBox ();
			this.refreshMoney ();
			this.refreshLevelBox ();
		} else {
			iTween.ShakePosition(confirmBox, new Vector3(0.2f, 0.1f, 0.0f), move_time);
		}
	}

	/// <summary>
	/// Acts only when the clicked box is the one currently centred.
	/// </summary>
	public void goClick(int receiveIndex)
	{
		if (this.index == receiveIndex)
			this.goClick ();
	}

    public void goClick()
    {
		if (this.isLock ()) {
			this.showConfirmBox();
		}else{
			// Stores the level and sets random mode before the scene change. Punch loads the
			// "Punch" scene, and every other game loads "Fix".
			Game.Instance.nowLevel = levelSelect;
			Game.Instance.isRandomMode = true;
			if(gameSelect == Game.Type.Punch)
			{
				SceneTransition.instance.ChangeScene(Punch);
			}
			else
				SceneTransition.instance.ChangeScene(WordFix);
        	Debug.Log("GO");
		}
    }
    
    private void Punch()
    {
        Application.LoadLevel("Punch");
    }
    
	private void WordSelection()
	{
		Application.LoadLevel("WordSelection");
	}
	
    /// <summary>
    /// Unlike goClick, this does not set isRandomMode. Fix and Plug pick random words using their
    /// dictionary's count for the category and level before loading WordSelection. A game type
    /// other than Punch, Fix or Plug only logs.
    /// </summary>
    public void allWordClick()
    {
		if (this.isLock ()) {
			this.showConfirmBox();
		}else{
			Game.Instance.nowLevel = levelSelect;
	        if(gameSelect == Game.Type.Punch)
	        {
	            SceneTransition.instance.ChangeScene(Punch);
	        }
	        else if(gameSelect == Game.Type.Fix)
	        {
				WordSelectionRandom.RandomWord (DictFix.Instance.getNumber(Game.Instance.nowCategory, levelSelect));
	            SceneTransition.instance.ChangeScene(WordSelection);
	        }
			else if(gameSelect == Game.Type.Plug)
			{
				WordSelectionRandom.RandomWord (DictPlug.Instance.getNumber(Game.Instance.nowCategory, levelSelect));
	            SceneTransition.instance.ChangeScene(WordSelection);
	        }
	        Debug.Log("All Word");
		}
    }
	
	void WordFix()
	{
		Application.LoadLevel("Fix");
	}
	
	public void SlideNext()
	{
		// Ignored while a slide is running. The clamp means that at either end the slide targets
		// the current box's offset.
		if(isMoving)
			return;
		var sIndex = Mathf.Clamp(index+1, 0, box_offset.Count - 1);
		MoveTo(box_offset[sIndex]);
	}
	
	public void SlidePrevious()
	{
		if(isMoving)
			return;
		var sIndex = Mathf.Clamp(index-1, 0, box_offset.Count - 1);
		MoveTo(box_offset[sIndex]);
	}
	
	/// <summary>
	/// State for the current slide: elapsed time, start x, target x, and whether it is running.
	/// </summary>
	private float t = 0.0f;
	private float from = 0.0f;
	private float to = 0.0f;
	private bool isMoving = false;
	private void MoveScrolBalByArrow()
	{
		if(!isMoving) return;
		
		t += Time.deltaTime;
		// Mathf.SmoothStep clamps its input to 0..1, so the frame where t passes move_time lands
		// exactly on the target.
		float x = Mathf.Lerp(from, to, Mathf.SmoothStep(0, 1, t / move_time));
		
		// The clip centre moves opposite to the panel's position, so the visible window stays put
		// while the content shifts.
		var clipRange = GOScrollbar.GetComponent<UIPanel>().clipRange;
		clipRange.x = -x;
		GOScrollbar.GetComponent<UIPanel>().clipRange = clipRange;
		
		var OLocalPosition = GOScrollbar.transform.localPosition;
		OLocalPosition.x = x;
		GOScrollbar.transform.localPosition = OLocalPosition;
		if(t >= move_time)
		{
			from = to;
			isMoving = false;
		}
	}

	private void MoveTo(float _to)
	{
		t = 0.0f;
		isMoving = true;
		to = _to;
		// Reads the start x from the current position, so a new slide begins wherever the panel
		// is.
		from = GOScrollbar.transform.localPosition.x;
	}
	
	private void initScrollButton()
	{
		// Offsets are listed in the same order as levellist, descriptions and boxs.
		box_offset.Add(0.0f);
		box_offset.Add(-527.7784f);
		box_offset.Add(-1055.521f);
	}

}
