/*
 * Routes NGUI clicks by the last hit object's name. Back_Btn changes scene to GameSelection, and
 * Right_Btn and Left_Btn step through SearchManager's results.
 */
using UnityEngine;

public class SearchBtn : MonoBehaviour {
	
	public SearchManager sm;

	void OnClick () {
        if(UICamera.lastHit.transform.name == "Back_Btn")
        {
            SceneTransition.instance.ChangeScene(GameSelection);
        }
        else if(UICamera.lastHit.transform.name == "Right_Btn")
        {
            sm.right();
        }
        else if(UICamera.lastHit.transform.name == "Left_Btn")
        {
            sm.left();
        }
	}
    
    void GameSelection()
    {
        Application.LoadLevel("GameSelection");
    }
}
