/*
 * Dispatches NGUI clicks on the tutorial screen by the exact name of the hit object. Home_Btn
 * changes scene to GameSelection, and List_Btn returns TutorManager to the category list.
 * Right_Btn and Left_Btn page within the current category, and each *_Select name opens its
 * category. Any other name is ignored, so a renamed scene object no longer matches any branch.
 */
using UnityEngine;

public class TutorBtn : MonoBehaviour {
	
	public TutorManager TManager;
	
	void OnClick () {
        if(UICamera.lastHit.transform.name == "Home_Btn")
        {
            SceneTransition.instance.ChangeScene(GameSelection);
        }
        else if(UICamera.lastHit.transform.name == "List_Btn")
        {
            TManager.showList();
        }
        else if(UICamera.lastHit.transform.name == "Right_Btn")
        {
            TManager.nextPage();
        }
        else if(UICamera.lastHit.transform.name == "Left_Btn")
        {
            TManager.backPage();
        }
        else if(UICamera.lastHit.transform.name == "Actor_Select")
        {
            TManager.showCategory(Category.Type.actor);
        }
		else if(UICamera.lastHit.transform.name == "Adj_Select")
        {
            TManager.showCategory(Category.Type.adjective);
        }
		else if(UICamera.lastHit.transform.name == "Adv_Select")
        {
            TManager.showCategory(Category.Type.adverb);
        }
		else if(UICamera.lastHit.transform.name == "Neg_Select")
        {
            TManager.showCategory(Category.Type.negative);
        }
		else if(UICamera.lastHit.transform.name == "Noun_Select")
        {
            TManager.showCategory(Category.Type.noun);
        }
        else if(UICamera.lastHit.transform.name == "Verb_Select")
        {
            TManager.showCategory(Category.Type.verb);
        }
	}
    
    void GameSelection()
    {
        Application.LoadLevel("GameSelection");
    }
}
