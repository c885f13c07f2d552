/*
 * Displays one level's lock overlay, unlock price and progress bar. The last progress values are
 * cached so that unlocking can redisplay them.
 */
using UnityEngine;

public class LevelBox : MonoBehaviour {
	
	public UILabel progress_Text;
	public UISlider Progress_Bar;
	public GameObject LockObj;
	public UILabel Unlock_Price;
	public GameObject Complete;
	
	private int _max;
	private int _now;
	
	public void Lock()
	{		
		LockObj.SetActive(true);
		progress_Text.gameObject.SetActive(false);	
	}
	public void Unlock()
	{
		LockObj.SetActive(false);
		// Reapplies the cached progress. Before any setProgress call, both values are still 0.
		setProgress(_now, _max);
	}
	public void setProgress(int now, int max)
	{		
		_now = now;
		_max = max;
		// For example, 3 of 10 gives 0.3 and the text "3/10". Clamping keeps the bar in range if
		// now exceeds max.
		float p = ((float)now / max) ;
		p = Mathf.Clamp (p, 0, 1);
		
		Progress_Bar.sliderValue = p;
		// The Complete marker replaces the counter only when now equals max exactly.
		if(now == max)
		{
			Complete.SetActive(true);
			progress_Text.gameObject.SetActive(false);
			
		}
		else{
			Complete.SetActive(false);
			progress_Text.gameObject.SetActive(true);
			progress_Text.text = now.ToString() + "/" + max.ToString();
		}
	}
	
	public void hideProgress()
	{
		// Shows a full bar with no marker or counter.
		Progress_Bar.sliderValue = 1;
		Complete.SetActive(false);
		progress_Text.gameObject.SetActive(false);
	}
	
	public void setPrice(int price)
	{
		Unlock_Price.text = price.ToString();
	}
}
