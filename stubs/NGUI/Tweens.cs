// Replaces NGUI (not NGUI's code): one small tweener that runs towards `to` or back to `from`.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 0.3f;
	int direction;

	/// <summary>0 at `from`, 1 at `to`.</summary>
	public float factor { get; private set; }

	public void PlayForward() => direction = 1;
	public void PlayReverse() => direction = -1;

	void Update()
	{
		if (direction == 0) return;
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / duration);
		Apply(factor);
	}

	protected abstract void Apply(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float f) => transform.localPosition = Vector3.Lerp(from, to, f);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Apply(float f) => transform.localScale = Vector3.Lerp(from, to, f);
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	protected override void Apply(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = Mathf.Lerp(from, to, f);
	}
}
