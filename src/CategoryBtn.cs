/*
 * Maps the clicked button's name to a category, stores it in Game.Instance.nowCategory, plays the
 * camera sound and asks SceneTransition to load Level. It reads UICamera.lastHit rather than its
 * own object, so a hit name outside the six does nothing.
 */
using UnityEngine;

public class CategoryBtn : MonoBehaviour {

	public SoundManager sound;

	void OnClick()
	{
		if(UICamera.lastHit.transform.name == "Actor_Select")
			choose(Category.Type.actor);
		else if(UICamera.lastHit.transform.name == "Adj_Select")
			choose(Category.Type.adjective);
		else if(UICamera.lastHit.transform.name == "Adv_Select")
			choose(Category.Type.adverb);
		else if(UICamera.lastHit.transform.name == "Neg_Select")
			choose(Category.Type.negative);
		else if(UICamera.lastHit.transform.name == "Noun_Select")
			choose(Category.Type.noun);
		else if(UICamera.lastHit.transform.name == "Verb_Select")
			choose(Category.Type.verb);
	}

	void choose(Category.Type category)
	{
		sound.MakeCameraSound();
		Game.Instance.nowCategory = category;
		// Level is passed as a callback, so the scene loads only when the transition calls it.
		SceneTransition.instance.ChangeScene(Level);
	}

	void Level()
	{
		Application.LoadLevel("Level");
	}
}
