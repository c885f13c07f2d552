/*
 * Shows tutorial pages as sprites on PageObject: either a list page, or the pages of a chosen
 * category, with buttons toggled to match. Start builds pageNameList, which maps each category to
 * a range of sprite names, then shows the list. showCategory resets to page 0, and nextPage and
 * backPage move within bounds. showPage swaps the sprite and shows an arrow only where another
 * page exists in that direction. Each name is looked up across TutorAtlas, and the first atlas
 * containing it is used.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorManager : MonoBehaviour {
	
	public GameObject HomeBtn;
	public GameObject List_Btn;
	public GameObject Right_Btn;
	public GameObject Left_Btn;
	public GameObject SelectionZone;
	public UISprite PageObject;
	
	public List<UIAtlas> TutorAtlas;
	
	public Dictionary<Category.Type, List<string>> pageNameList;
	private Category.Type nowCategory;
	private int nowIndex = 0;
	
	private string listPage = "InfoScene_UIWordTutor0001";
	
	void Start () {
		this.initPageNameList();
		this.showList();
	}
	
	private void initPageNameList()
	{
		pageNameList = new Dictionary<Category.Type, List<string>>();
		
		pageNameList[Category.Type.negative] = new List<string>();
		// Page ranges are negative 3–17 (15 pages), actor 18–24 (7), noun 25–42 (18), verb 43–50
		// (8), adjective 51–58 (8) and adverb 59–60 (2). For example, 3 becomes
		// "InfoScene_UIWordTutor0003".
		for(int i = 3; i < 18; i++)
		{
			pageNameList[Category.Type.negative].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
		pageNameList[Category.Type.actor] = new List<string>();
		for(int i = 18; i < 25; i++)
		{
			pageNameList[Category.Type.actor].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
		pageNameList[Category.Type.noun] = new List<string>();
		for(int i = 25; i < 43; i++)
		{
			pageNameList[Category.Type.noun].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
		pageNameList[Category.Type.verb] = new List<string>();
		for(int i = 43; i < 51; i++)
		{
			pageNameList[Category.Type.verb].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
		pageNameList[Category.Type.adjective] = new List<string>();
		for(int i = 51; i < 59; i++)
		{
			pageNameList[Category.Type.adjective].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
		pageNameList[Category.Type.adverb] = new List<string>();
		for(int i = 59; i < 61; i++)
		{
			pageNameList[Category.Type.adverb].Add("InfoScene_UIWordTutor" + num4(i));
		}
		
	}
	
	/// <summary>
	/// Left-pads with zeros to four digits: 42 gives "0042". Longer numbers are returned unchanged.
	/// </summary>
	private string num4(int number)
	{
		string sText = number.ToString();
		while(sText.Length < 4)
		{
			sText = "0" + sText;
		}
		return sText;
	}
	
	public void showList()
	{
		this.HomeBtn.SetActive(true);
		this.List_Btn.SetActive(false);
		// The list view hides the paging arrows and the list button and shows the category
		// selection zone.
		this.Right_Btn.SetActive(false);
		this.Left_Btn.SetActive(false);
		this.SelectionZone.SetActive(true);
		
		changePageObject(listPage);
	}
	
	public void showCategory(Category.Type category)
	{
		this.HomeBtn.SetActive(true);
		this.List_Btn.SetActive(true);
		this.SelectionZone.SetActive(false);
		
		this.nowCategory = category;
		nowIndex = 0;
		this.showPage(nowCategory, nowIndex);
	}
	
	public void nextPage()
	{
		nowIndex++;
		// The clamp keeps the index on the last page; Right_Btn is already hidden there.
		nowIndex = Mathf.Clamp(nowIndex, 0, pageNameList[nowCategory].Count-1);
		this.showPage(nowCategory, nowIndex);
	}
	
	public void backPage()
	{
		nowIndex--;
		nowIndex = Mathf.Clamp(nowIndex, 0, pageNameList[nowCategory].Count-1);
		this.showPage(nowCategory, nowIndex);
	}
	
	private void showPage(Category.Type category, int index)
	{
		string pagename = pageNameList[category][index];
		changePageObject(pagename);
		
		//Draw buttons
		if(index == 0)
		{
			Left_Btn.SetActive(false);
		}
		else
		{
			Left_Btn.SetActive(true);
		}
		
		if(index < pageNameList[category].Count-1)
		{
			Right_Btn.SetActive(true);
		}
		else
		{
			Right_Btn.SetActive(false);
		}
	}
	
	private void changePageObject(string pagename)
	{
		var atlas = getAtlasContain(pagename);
		// If no atlas contains the name, the current page is left unchanged.
		if(atlas != null)
		{
			PageObject.atlas = atlas;
			PageObject.spriteName = pagename;
		}
	}
	
	private UIAtlas getAtlasContain(string pagename)
	{
		for(int i = 0; i < TutorAtlas.Count; i++)
		{
			var list = TutorAtlas[i].spriteList;
			for(int j = 0; j < list.Count; j++)
			{
				if(list[j].name == pagename)
				{
					return TutorAtlas[i];
				}
			}
		}
		return null;
	}
}
