/*
 * Drives the instruction viewer. Start builds a table from each instruction type to its ordered
 * sprite names and sets the language buttons. The button handlers then switch between the list
 * page and a paged view of one type. nowInsType, nowIndex and nowLanguage are the shared state:
 * showPage turns them into a sprite name, appending "E" for English. changePageObject then
 * searches InstructionAtlas for an atlas holding that name before swapping the sprite.
 */
using UnityEngine;
using System.Collections.Generic;

public class InstructionManager : MonoBehaviour {
	
	public enum InsType{
		Introduction,
		Menu,
		Fix,
		Plug,
		Punch
	}
	
	public enum Language{
		Thai,
		Eng
	}
	
	public GameObject HomeBtn;
	public GameObject List_Btn;
	public GameObject Right_Btn;
	public GameObject Left_Btn;
	public GameObject SelectionZone;
	public UIImageButton Eng_Btn;
	public UIImageButton Thai_Btn;
	public UISprite PageObject;
	
	public List<UIAtlas> InstructionAtlas;
	
	
	
	/// <summary>
	/// Filled in Start; nextPage, backPage and showPage index into it, so none of them can run
	/// before Start.
	/// </summary>
	public Dictionary<InsType, List<string>> pageNameList;
	
	private InsType nowInsType;
	/// <summary>
	/// Zero-based position within pageNameList[nowInsType]; showInsType resets it to 0.
	/// </summary>
	private int nowIndex;
	/// <summary>
	/// Defaults to Thai, the enum's first member, so the buttons start in the Thai state.
	/// </summary>
	private Language nowLanguage;
	
	private string listPage = "Instruction0001";
	private bool isListPage=true;
	
	void Start () {
		
		initPageNameList();		
		updateLanguageBtn();
				
	}
	
	void initPageNameList()
	{
		pageNameList = new Dictionary<InsType, List<string>>();
		
		pageNameList[InsType.Introduction] = new List<string>();
		// Introduction gets Instruction0002 to Instruction0006. The later types take the following
		// numbers in blocks, and Instruction0001 is the list page.
		for(int i = 2; i<= 6;i++)
		{
			pageNameList[InsType.Introduction].Add("Instruction" + num4(i));
		}
		
		pageNameList[InsType.Punch] = new List<string>();
		for(int i = 7; i<= 9;i++)
		{
			pageNameList[InsType.Punch].Add("Instruction" + num4(i));
		}
		
		pageNameList[InsType.Plug] = new List<string>();
		for(int i = 10; i<= 12;i++)
		{
			pageNameList[InsType.Plug].Add("Instruction" + num4(i));
		}
		
		pageNameList[InsType.Fix] = new List<string>();
		for(int i = 13; i<= 15;i++)
		{
			pageNameList[InsType.Fix].Add("Instruction" + num4(i));
		}
		
		pageNameList[InsType.Menu] = new List<string>();
		pageNameList[InsType.Menu].Add("Instruction" + num4(16));
	}
	
	/// <summary>
	/// Left-pads with zeros to at least four digits, e.g. 7 becomes "0007"; numbers of four or more
	/// digits pass through unchanged.
	/// </summary>
	string num4(int number)
	{
		string str = number.ToString();
		while(str.Length <4) str = "0" + str;
		return str;
	}
	
	public void showList()
	{
		isListPage=true;
		HomeBtn.SetActive(true);
		
		List_Btn.SetActive(false);
		Right_Btn.SetActive(false);
		Left_Btn.SetActive(false);
		SelectionZone.SetActive(true);	
		changePageObject(listPage);
		
		
	}
	void updateLanguageBtn()
	{
		// The selected language's button gets the _fade sprite for all three states, and the other
		// button gets its plain sprite.
		if(nowLanguage == Language.Eng)
		{
			Eng_Btn.normalSprite = "Instruction_btn_en_fade";
			Eng_Btn.hoverSprite = "Instruction_btn_en_fade";
			Eng_Btn.pressedSprite = "Instruction_btn_en_fade";
			
			Thai_Btn.normalSprite = "Instruction_btn_th";
			Thai_Btn.hoverSprite = "Instruction_btn_th";
			Thai_Btn.pressedSprite = "Instruction_btn_th";
			
		}
		else
		{
			Eng_Btn.normalSprite = "Instruction_btn_en";
			Eng_Btn.hoverSprite = "Instruction_btn_en";
			Eng_Btn.pressedSprite = "Instruction_btn_en";
			
			Thai_Btn.normalSprite = "Instruction_btn_th_fade";
			Thai_Btn.hoverSprite = "Instruction_btn_th_fade";
			Thai_Btn.pressedSprite = "Instruction_btn_th_fade";
		}
		
		
		Eng_Btn.enabled = false;
		Thai_Btn.enabled = false;
		Eng_Btn.enabled = true;
		Thai_Btn.enabled = true;
	}
	
	public void nextPage()
	{
		nowIndex++;
		// Clamping keeps the index inside the current type's list, e.g. Menu has one page, so
		// nextPage leaves nowIndex at 0 and redraws that same page.
		nowIndex =Mathf.Clamp(nowIndex,0, pageNameList[nowInsType].Count-1);
		
		showPage(nowInsType, nowIndex);
	}
	
	public void backPage()
	{
		nowIndex--;
		nowIndex = Mathf.Clamp(nowIndex,0, pageNameList[nowInsType].Count-1);
		
		showPage(nowInsType, nowIndex);
	}
	
	public void selectLanguage(Language newLanguage)
	{
		// Reselecting the current language does nothing. Otherwise the page is redrawn only when a
		// type is showing, because showList always draws listPage with no language suffix.
		if(newLanguage == nowLanguage) return;
		
		nowLanguage = newLanguage;
		updateLanguageBtn();
		if(!isListPage) showPage(nowInsType, nowIndex);
		
		
	}
	public void showInsType(InsType insType)
	{
		isListPage = false;
		
		HomeBtn.SetActive(true);
		
		List_Btn.SetActive(true);
		SelectionZone.SetActive(false);
		
		nowInsType = insType;
		nowIndex = 0;
		
		showPage(nowInsType, nowIndex);
	}
	
	void showPage(InsType insType, int index)
	{
		// e.g. Punch at index 1 gives Instruction0008, or Instruction0008E in English.
		string name = pageNameList[insType][index];
		
		if(nowLanguage == Language.Eng)
			name = name + "E";					
			
		changePageObject(name);
		
		// Left appears only after the first page and Right only before the last, so a one-page
		// type shows neither arrow.
		if(index == 0)
		{
			Left_Btn.SetActive(false);
		}
		else
		{
			Left_Btn.SetActive(true);
		}
		
		if(index < (pageNameList[insType].Count-1))
		{
			Right_Btn.SetActive(true);
		}
		else{
			Right_Btn.SetActive(false);
		}
	}
	void changePageObject(string pagename)
	{		
		UIAtlas atlasContain = getAtlasContain(pagename);
		
		// If no atlas holds the name, the current sprite stays as it was.
		if(atlasContain != null){			
			PageObject.atlas =atlasContain;
			PageObject.spriteName = pagename;			
		}		
	}
	
	UIAtlas getAtlasContain(string pagename)
	{
		// Returns the first atlas in list order whose sprites include the name, or null when none
		// does or the list is empty.
		for(int i = 0; i<InstructionAtlas.Count; i++){
			List<UIAtlas.Sprite> spriteList = InstructionAtlas[i].spriteList;
			
			for(int j = 0; j< spriteList.Count; j++){
				if(spriteList[j].name == pagename)
					return InstructionAtlas[i];				
			}			
		}
		return null;
	}
}
