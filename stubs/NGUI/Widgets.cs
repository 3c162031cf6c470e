// Replaces NGUI (not NGUI's code): the widgets, buttons and helpers that the menus call, written
// from their callers here.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget { }

public class UIToggle : MonoBehaviour
{
	public bool value;
}

/// <summary>A bar filled from 0 to 1.</summary>
public class UIProgressBar : MonoBehaviour
{
	public float value;
}

/// <summary>A disabled button takes no touches: isEnabled switches its object's collider.</summary>
public class UIButton : MonoBehaviour
{
	public bool isEnabled
	{
		get => GetComponent<Collider>().enabled;
		set => GetComponent<Collider>().enabled = value;
	}
}

public static class NGUITools
{
	/// <summary>From min to max, both included.</summary>
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}
