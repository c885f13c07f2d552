// Stand-in for NGUI (Tasharen Entertainment's asset-store UI plug-in; not its code): widgets as
// plain state, UICamera.lastHit, and UIButtonMessage, which on click sends its functionName to
// its target.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIScrollBar : MonoBehaviour { }

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite = "";
	public string hoverSprite = "";
	public string pressedSprite = "";
}

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
	}

	public List<Sprite> spriteList = new List<Sprite>();
}

public class UICamera : MonoBehaviour
{
	public static RaycastHit lastHit;
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	/// <summary>
	/// Unlike NGUI, this sends only on click and passes no gameObject argument.
	/// </summary>
	void OnClick()
	{
		(target != null ? target : gameObject).SendMessage(functionName);
	}
}
