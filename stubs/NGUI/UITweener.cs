// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenColor, TweenScale): a small working
// replacement that moves its value from "from" to "to" over its duration, then disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float elapsed;

	void Update()
	{
		elapsed += Time.deltaTime;
		Sample(System.Math.Min(1f, elapsed / duration));
		if (elapsed >= duration)
			enabled = false;
	}

	/// <summary>Back to the start, so that it plays again from "from".</summary>
	public void ResetToBeginning()
	{
		elapsed = 0;
		Sample(0);
	}

	protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }

	/// <summary>Plays the object's TweenPosition (added if missing) from its current localPosition to the position.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 position)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if (tween == null)
			tween = go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = position;
		tween.duration = duration;
		tween.ResetToBeginning();
		tween.enabled = true;
		return tween;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;

	protected override void Sample(float factor) { GetComponent<UIWidget>().color = Color.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);

	protected override void Sample(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}
