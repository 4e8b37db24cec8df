// Stand-in for NGUI, the outside UI library that no registry serves: its widgets as plain
// components with the members that the scripts call. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public int depth;
}

public class UILabel : MonoBehaviour
{
	public int depth;

	public string text;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}
