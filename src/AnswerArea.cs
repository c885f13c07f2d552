/*
 * Keeps an ordered row of character boxes in boxList and lays them out in a line centered on this
 * object's origin. Boxes arrive through setStartWord or insertBox and leave through removeBox,
 * which is set as each box's mousedownCB. The board's boxHitCB calls boxHit, which inserts a
 * zero-width '-' placeholder at the slot for the reported x position. After every change,
 * setBoxPosition and setBoardScale run again, and Update repeats both every half second. Text and
 * findBoxIndex skip placeholders.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class AnswerArea : MonoBehaviour {
	
    private const float BoxSpace = 0.17f;
    private const float boardFactor = 0.27f;
    
    public AnswerAreaBoard answerAreaBoard;
    	
	public static AnswerArea Instance;
	
	private List<CharacterBox> boxList = new List<CharacterBox>();
	
	/// <summary>
	/// Holds the index of the last placeholder, or -1 when there is none; boxHit compares against
	/// it so that a repeated hit at the same slot does nothing.
	/// </summary>
	private int indexNull = -1;
    
	public string Text
	{
		get
		{
			string text = string.Empty;
			for(int i = 0; i < boxList.Count; i++)
			{
                if(boxList[i].Character != '-')
                    text += boxList[i].Character;
			}
			return text;
		}
	}
	
	private float BoxSize
	{
		get { return 3.0f; }
	}
	
    private List<CharacterBox> pureBoxList
    {
        get
        {
            List<CharacterBox> list = new List<CharacterBox>();
            for(int i = 0; i < boxList.Count; i++)
            {
                if(boxList[i].Character != '-')
                {
                    list.Add(boxList[i]);
                }
            }
            return list;
        }
    }
    
	private float BoxsLength
	{
		get
		{
			// Total row width with gaps only between boxes. For 3 boxes: (3.0 + 0.17) * 3 - 0.17 =
			// 9.34.
			return (BoxSize + BoxSpace) * boxList.Count - BoxSpace;
		}
	}
	
	void Awake()
	{
		AnswerArea.Instance = this;
	}
	
    void Start()
    {
        answerAreaBoard.boxHitCB = boxHit;
        answerAreaBoard.mirrorDown();
    }
    
	public void setStartWord(string startWord)
	{
		List<CharacterBox.Type> boxType = new List<CharacterBox.Type>();
		for(int i = 0; i < startWord.Length; i++)
		{
			boxType.Add(CharacterBox.Type.Answer);
		}
		setStartWord(startWord, boxType);
	}

	public void setStartWord(string startWord, List<CharacterBox.Type> boxType)
	{
		clearBoxList();
		
		for(int i = 0; i < startWord.Length; i++)
		{
			// boxType needs at least startWord.Length entries, or the indexer throws.
			var box = CharacterBoxFactory.Instance.createBox (startWord [i], boxType[i]);
			box.gameObject.transform.parent = this.transform;
			box.transform.localPosition = Vector3.zero;
			box.mousedownCB = removeBox;
			boxList.Add(box);
		}
		
		// Passing false snaps each box straight into place instead of tweening, since the row is
		// being built fresh.
		setBoxPosition(false);
        setBoardScale();
	}
    
    public void removeNullBox()
    {
        indexNull = -1;
        for(int i = 0; i < boxList.Count; i++)
        {
            if(boxList[i].Character == '-')
            {
                CharacterBoxFactory.Instance.deleteBox(boxList[i]);
                // Stepping i back keeps the element that shifts into slot i from being skipped.
                boxList.RemoveAt(i);
                i--;
            }
        }
		setBoxPosition(true);
        setBoardScale();
    }
    
	public void insertBox(CharacterBox box)
	{
		// The slot is counted among non-placeholder boxes by comparing world x positions.
		var index = findBoxIndex(box.transform.position);
        this.insertBox(box, index);
	}
    
    public void insertBox(CharacterBox box, int index)
    {
		boxList.Insert(index, box);
		box.gameObject.transform.parent = this.transform;
        box.mousedownCB = removeBox;
        
        this.setBoxPosition(true);
        this.setBoardScale();
    }
	
    public List<CharacterBox.Type> getBoxTypeList()
    {
        List<CharacterBox.Type> typeList = new List<CharacterBox.Type>();
        for(int i = 0; i < boxList.Count; i++)
        {
            typeList.Add(boxList[i].getType());
        }
        return typeList;
    }
    
	private void removeBox(CharacterBox box)
	{
		// The index is read before removal so the box can record the slot it left, together with
		// the area to return to.
		var index = boxList.FindIndex(delegate(CharacterBox obj) {
			return obj == box;
		});
		boxList.Remove(box);
		box.pickedIndex = index;
		box.returnArea = CharacterBox.Area.Answer;

		setBoxPosition(true);
        setBoardScale();
	}
	
	private void boxHit(Vector3 boxPosition)
	{
		var index = findBoxIndex(boxPosition);
		// A new placeholder is built only when the target slot changes, which avoids rebuilding on
		// every hit.
		if(index != indexNull)
		{
			indexNull = index;
			addNullBox(indexNull);
			setBoxPosition(true);
            setBoardScale();
		}
	}
    
    void Update()
    {
		// timer starts at 0, so the first Update lays out at once; after that it runs every
		// countdown seconds.
		timer -= Time.deltaTime;
		if(timer <= 0.0f)
		{
			timer = countdown;
			setBoxPosition(true);
			setBoardScale();
		}
    }
    
	private float countdown = 0.5f;
	private float timer = 0.0f;
    
	private int findBoxIndex(Vector3 position)
	{
        var pureList = this.pureBoxList;
		for(int i = 0; i < pureList.Count; i++)
		{
			// Returns the first non-placeholder box at or right of the position. With boxes at
			// -3.17, 0 and 3.17 and a position of 1, the result is 2; past the last box it returns
			// the count.
			if(pureList[i].transform.position.x >= position.x)
			{
				return i;
			}
		}
		return pureList.Count;
	}
	
	private void addNullBox(int index)
	{
		// Old placeholders are removed first, so at most one exists after the insert.
		for(int i = 0; i < boxList.Count; i++)
		{
            if(boxList[i].Character == '-')
            {
                CharacterBoxFactory.Instance.deleteBox(boxList[i]);
                boxList.RemoveAt(i);
                i--;
            }
		}
		CharacterBox nullBox = CharacterBoxFactory.Instance.createBox('-', CharacterBox.Type.Answer);
		nullBox.gameObject.transform.parent = this.transform;
		// Zero x scale gives the placeholder no visible width when it is inserted.
		nullBox.setScaleX(0.0f);
		nullBox.transform.localPosition = Vector3.zero;
		boxList.Insert(index, nullBox);
	}

	private void setBoxPosition(bool isTween)
	{
        // The left edge is chosen so the row centers on the origin. For 3 boxes: -(9.34 - 3) / 2 =
        // -3.17, which gives centers at -3.17, 0 and 3.17.
        float startWay = -((BoxsLength - BoxSize)/2);
		for(int i = 0; i < boxList.Count; i++)
		{
			float x = startWay + (i * (BoxSize + BoxSpace));
            if(isTween)
            {
                boxList[i].tweenTo(this.transform.TransformPoint(new Vector3(x, 0, 0)));
            }
            else
            {
                boxList[i].transform.position = this.transform.TransformPoint(new Vector3(x, 0, 0));
            }
		}
	}
    
    private void setBoardScale()
    {
        // Width grows by 0.27 per box, placeholders included; for example, 3 boxes give 0.81.
        this.answerAreaBoard.Width = boardFactor * (boxList.Count);
    }
    
	private void clearBoxList()
	{
		for(int i = 0; i < boxList.Count; i++)
		{
			CharacterBoxFactory.Instance.deleteBox(boxList[i]);
		}
		boxList = new List<CharacterBox>();
	}
    
}
