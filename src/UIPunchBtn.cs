using UnityEngine;

public class UIPunchBtn : MonoBehaviour {
    public WordPunchCoreEngine engine;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnMouseDown()
    {
        animation.Play("touch_to_start_hide");
        gameObject.collider2D.enabled = false;
        engine.StartEngine();
    }
}
