/*
 * Routes NGUI clicks on the instruction screen by the name of the object the UI camera last hit.
 * Home hands GameSelection to the shared SceneTransition as its stored callback. Every other
 * recognised name calls the matching list, page, language or type method on the assigned
 * InstructionManager. Unmatched names do nothing.
 */
using UnityEngine;

public class InstructionBtn : MonoBehaviour {

	public InstructionManager IManager;
	
	void OnClick()
	{
		if(UICamera.lastHit.transform.name == "Home_Btn")
		{
			SceneTransition.instance.ChangeScene(GameSelection);
		}
		else if(UICamera.lastHit.transform.name == "List_Btn"){		
			IManager.showList();

		}
		else if(UICamera.lastHit.transform.name == "Right_Btn"){				
			IManager.nextPage(); 
		}
		else if(UICamera.lastHit.transform.name == "Left_Btn"){	
					
			IManager.backPage();
		}
		else if(UICamera.lastHit.transform.name == "Eng_Btn"){			
			IManager.selectLanguage(InstructionManager.Language.Eng);
		}
		else if(UICamera.lastHit.transform.name == "Thai_Btn"){			
			IManager.selectLanguage(InstructionManager.Language.Thai);
		}
		else if(UICamera.lastHit.transform.name == "Intro_Select"){
			IManager.showInsType(InstructionManager.InsType.Introduction);
		}
		else if(UICamera.lastHit.transform.name == "Menu_Select"){
			IManager.showInsType(InstructionManager.InsType.Menu);
		}
		else if(UICamera.lastHit.transform.name == "Fix_Select"){
			IManager.showInsType(InstructionManager.InsType.Fix);
		}
		else if(UICamera.lastHit.transform.name == "Plug_Select"){
			IManager.showInsType(InstructionManager.InsType.Plug);
		}
		else if(UICamera.lastHit.transform.name == "Punch_Select"){
			IManager.showInsType(InstructionManager.InsType.Punch);			
		}		
	}
	
	/// <summary>
	/// Passed as a callback rather than called here, so the scene only loads when the transition
	/// runs its stored callback.
	/// </summary>
	void GameSelection()
	{
		Application.LoadLevel("GameSelection");
	}
}
