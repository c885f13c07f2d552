/*
 * Shows dictionary search results for the text in input_label. Update compares the normalised
 * input with the last value seen. On a change, inputProcess fetches the matching groups, resets to
 * the first group, shows or hides the counter and arrows, and renders. right and left cycle
 * through the groups with wraparound.
 */
using UnityEngine;
using System.Collections.Generic;

public class SearchManager : MonoBehaviour {
	
    public UILabel word_label;
	public UILabel meaning_label;
	public UILabel type_label;
	public UILabel order_label;
    public UILabel input_label;
	public UISprite right_sprite;
	public UISprite left_sprite;
    
    private string input_text
    {
        // Strips '|' characters and upper-cases the text, so change detection and search ignore
        // case and those characters.
        get { return input_label.text.Replace("|", string.Empty).ToUpper(); }
    }
	private string previousText = string.Empty;
    private int nowIndex = 0;
    private List<Group> nowGroups = new List<Group>();
    
	void Start () {
        // Clears the input and runs one search on the empty text so the labels start filled.
        input_label.text = string.Empty;
        inputProcess();
	}
	
	void Update () {
		if(previousText != input_text)
		{
			previousText = input_text;
			inputProcess();
		}
	}
	
	private void inputProcess()
	{
		nowGroups = DictSearch.Instance.getWordSimilarity(input_text);
		if(nowGroups.Count > 1)
		{
			showOrder();
		}
		else
		{
			hideOrder();
		}
        nowIndex = 0;
        render();
	}
	
	public void right()
	{
		// Wraps around: with 3 groups, moving right from index 2 returns to 0.
		nowIndex++;
		if(nowIndex >= nowGroups.Count)
		{
			nowIndex = 0;
		}
		render();
	}
	
	public void left()
	{
		nowIndex--;
		if(nowIndex < 0)
		{
			nowIndex = nowGroups.Count-1;
		}
		render();
	}
	
	private void hideOrder()
	{
		// Hides by zeroing alpha; the objects stay active.
		var color = order_label.color;
		color.a = 0.0f;
		order_label.color = color;
		
		color = right_sprite.color;
		color.a = 0.0f;
		right_sprite.color = color;
		
		color = left_sprite.color;
		color.a = 0.0f;
		left_sprite.color = color;
	}
	
	private void showOrder()
	{
		var color = order_label.color;
		color.a = 1.0f;
		order_label.color = color;
		
		color = right_sprite.color;
		color.a = 1.0f;
		right_sprite.color = color;
		
		color = left_sprite.color;
		color.a = 1.0f;
		left_sprite.color = color;
	}
	
	private void render()
	{
		// Assumes the search returned at least one group.
		Group group = nowGroups[nowIndex];
		setWord(group.key);
		setMean(group.mean);
		setType(group.type);
        // The counter text is updated only for multiple groups; otherwise it is hidden by alpha.
        if(nowGroups.Count > 1)
        {
            setOrder(nowIndex+1, nowGroups.Count);
        }
	}
	
	private void setOrder(int now, int total)
	{
        order_label.text = "(" + now.ToString() + "/" + total.ToString() + ")";
	}
	
	/// <summary>
	/// Words and types are joined with commas, and meanings with newlines.
	/// </summary>
	private void setWord(List<string> words)
	{
		string text = string.Empty;
		for(int i = 0; i < words.Count; i++)
		{
			text += words[i];
			if(i < words.Count -1)
			{
				text += ",";
			}
		}
		word_label.text = text;
	}
	
	private void setMean(List<string> means)
	{
		string text = string.Empty;
		for(int i = 0; i < means.Count; i++)
		{
			text += means[i];
			if(i < means.Count -1)
			{
				text += '\n';
			}
		}
		meaning_label.text = text;
	}
	
	private void setType(List<string> types)
	{
		string text = string.Empty;
		for(int i = 0; i < types.Count; i++)
		{
			text += types[i];
			if(i < types.Count -1)
			{
				text += ",";
			}
		}
		type_label.text = text;
	}

	void OnGUI () 
	{
	}
	
}
