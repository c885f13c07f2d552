/*
 * Waits two seconds, then polls WWWManager.StartGame once per frame until it returns true, then
 * waits two more seconds. Next it runs a chain of loads in which each step passes the following
 * one as its completion callback: DictFix, DictPlug, DictPunch, DictSearch, then SaveMemory. When
 * the last load finishes, it waits three seconds and loads the "Home" scene.
 */
using UnityEngine;
using System.Collections;

public class LoadManager : MonoBehaviour {
	
	public GameObject ErrorText;
	
	void Start()
	{
	    StartCoroutine(StartLoad());
	}

    private void Step1_LoadFix()
    {
		DictFix.Instance.loadXML (Step2_LoadPlug);
    }
    
    private void Step2_LoadPlug()
    {
		DictPlug.Instance.loadXML (Step3_LoadPunch);
    }
    
    private void Step3_LoadPunch()
    {
		DictPunch.Instance.loadXML (Step4_LoadSearch);
    }

    private void Step4_LoadSearch()
    {
		DictSearch.Instance.loadXML (Step5_LoadMemory);
    }
    
    private void Step5_LoadMemory()
    {
        SaveMemory.Instance.load(Step6_LoadScene);
    }
    
    private void Step6_LoadScene()
    {
        StartCoroutine(ShowLoading());
    }
    
    IEnumerator ShowLoading()
    {
        yield return new WaitForSeconds(3.0f);
        Application.LoadLevel("Home");
		
    }
    
    IEnumerator StartLoad()
    {
        yield return new WaitForSeconds(2.0f);
		
		bool status = WWWManager.StartGame();
		while(!status)
		{
			// Yielding null waits one frame between checks.
			yield return null;
			status = WWWManager.StartGame();
		}
		yield return new WaitForSeconds(2.0f);
        Step1_LoadFix();
    }
}
