/*
 * Plays the game's visual feedback: box copies of a prefab that either fly toward the timer or
 * score label or pulse in place, and floating labels for time changes and score gains. Callers
 * enter through the public Start methods, which launch coroutines or pick a label, and every label
 * animation goes through StartTween, which restarts the tween components on that widget. The play
 * mode read in Start picks the fly target, and the word lists filled there feed the tier 1 and
 * tier 2 effects, so these methods rely on Start having run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EffectController : MonoBehaviour 
{
	public GameObject effectBox_Prefab;
	
	public UILabel effect_score_S;
	public UILabel effect_score_L;
	public UILabel effect_time_G;
	public UILabel effect_time_R;
	public UILabel effect_good;
	public UILabel effect_fantastic;
	public UI2DSprite effect_fantastic_graphic;
	
	public bool isStopEffect = false;
	public ParticleSystem smoke;
	
	public Transform timeLabel;
	public Transform scoreLabel;
	private string[] tier1Words;
	private string[] tier2Words;
	private Mode currentMode;
	
	
	void Start()
	{
		tier1Words = new string[] { "Good", "Cool", "Wow", "Super", "Well done" }; 
		tier2Words = new string[] { "01", "02", "03", "04", "05" }; 
		// PlayerPrefs returns 0 when PlayMode was never saved, so the mode then becomes whichever
		// Mode member has value 0.
		currentMode = (Mode)PlayerPrefs.GetInt("PlayMode");
	}
	
	void Update () 
	{	
	}
	
	public void StartFlyBoxEffect(List<Vector3> boxPositions) 
	{
		// Started by name with the list as its single argument, so StopCoroutine("FlyBoxEffect")
		// can halt it; the two-argument overload below starts by reference instead.
		StartCoroutine("FlyBoxEffect", boxPositions);
	}
	
	public void StartFlyBoxEffect(Vector3 boxPosition, Vector3 targetPosition) 
	{
		StartCoroutine(FlyBoxEffect(boxPosition, targetPosition));
	}

	IEnumerator FlyBoxEffect(List<Vector3> boxPositions) 
	{
		Vector3 flyPos;
		// Any mode other than Rush sends boxes to the timer display. Rush sends them to the score
		// display.
		if(currentMode != Mode.Rush)
			flyPos = transform.InverseTransformPoint(timeLabel.position);
		else
			flyPos = transform.InverseTransformPoint(scoreLabel.position);
		// The target is given in this object's local space, flattened to z 0 and raised 0.05 on y.
		flyPos.z = 0;
		flyPos.y += 0.05f;

		// Boxes leave 0.1 s apart, so five positions launch at 0, 0.1, 0.2, 0.3 and 0.4 s. Each
		// one fades out over 0.9 s while moving for 1 s, and its 3 s shrink is still running when
		// the move ends.
		foreach (Vector3 boxPosition in boxPositions) 
		{			
			GameObject newEffectBox = Instantiate(effectBox_Prefab, boxPosition, Quaternion.identity) as GameObject;
			iTween.FadeTo(newEffectBox, 0f, 0.9f);
			// The box itself receives OnTweenComplete when the move finishes.
			iTween.MoveTo(newEffectBox, iTween.Hash("position", flyPos, "time", 1, "onComplete", "OnTweenComplete", "onCompleteTarget", newEffectBox));
			iTween.ScaleTo(newEffectBox, new Vector3(0.2f, 0.2f, 1), 3);
			
			yield return new WaitForSeconds(0.1f);
		}				
	}
	
	IEnumerator FlyBoxEffect(Vector3 boxPosition, Vector3 targetPosition) 
	{
		Vector3 flyPos;
		if(currentMode != Mode.Rush)
			flyPos = transform.InverseTransformPoint(timeLabel.position);
		else
			flyPos = transform.InverseTransformPoint(scoreLabel.position);
		flyPos.z = 0;
		flyPos.y += 0.05f;
		
			GameObject newEffectBox = Instantiate(effectBox_Prefab, boxPosition, Quaternion.identity) as GameObject;
		iTween.FadeTo(newEffectBox, 0f, 0.9f);
		// Unlike the list version, the destination here is the caller's targetPosition.
		iTween.MoveTo(newEffectBox, iTween.Hash("position", targetPosition, "time", 1, "onComplete", "OnTweenComplete", "onCompleteTarget", newEffectBox));
			iTween.ScaleTo(newEffectBox, new Vector3(0.2f, 0.2f, 1), 3);
			
			// Yields once so the method stays a coroutine; all three tweens are already started.
			yield return null;
	}
	
	
	public void StartFlashBoxEffect(List<Vector3> boxPositions) 
	{
		StartCoroutine("FlashBoxEffect", boxPositions);
	}
	
	IEnumerator FlashBoxEffect(List<Vector3> boxPositions) 
	{		
		foreach (Vector3 boxPosition in boxPositions) 
		{			
			// Spawned 5 units further along z than the given position, with its EffectBox
			// component switched off.
			GameObject newEffectBox = Instantiate(effectBox_Prefab, boxPosition + new Vector3(0, 0, 5), Quaternion.identity) as GameObject;
			newEffectBox.GetComponent<EffectBox>().enabled = false;
			// A 2.5 s punch of 1.1 on x and y, after which the box receives OnTweenComplete.
			iTween.PunchScale(newEffectBox, iTween.Hash("amount", new Vector3(1.1f, 1.1f, 1), "time", 2.5f, "onComplete", "OnTweenComplete", "onCompleteTarget", newEffectBox));
			
			yield return new WaitForSeconds(0.1f);
		}				
	}

	public IEnumerator FlashTutorialBoxEffect(List<Vector3> boxPositions) 
	{
		Debug.Log("FlashTutorialBoxEffectFlashTutorialBoxEffect");
		// Reset on entry so a stop request from an earlier run does not end this one at once.
		isStopEffect = false;
		while(true)
		{
			foreach (Vector3 boxPosition in boxPositions) 
			{
				// Checked before each spawn, so once it is set no further boxes appear, while the
				// coroutine keeps cycling through its waits.
				if(isStopEffect)
					break;
				GameObject newEffectBox = Instantiate(effectBox_Prefab, boxPosition + new Vector3(0, 0, 5), Quaternion.identity) as GameObject;
				newEffectBox.GetComponent<EffectBox>().enabled = false;
				iTween.PunchScale(newEffectBox, iTween.Hash("amount", new Vector3(1.1f, 1.1f, 1), "time", 2.8f, "onComplete", "OnTweenComplete", "onCompleteTarget", newEffectBox));
				
				yield return new WaitForSeconds(0.16f);
			}

			// With three positions one cycle lasts 3 × 0.16 + 1.8 = 2.28 s, shorter than each
			// box's 2.8 s punch, so boxes from consecutive cycles overlap.
			yield return new WaitForSeconds(1.8f);
		}		
	}

	public void StarTimeEffect(bool isRed, string time) 
	{
		if(isRed)
		{
			effect_time_R.text = time;
			StartTween(effect_time_R);
		}
		else
		{
			effect_time_G.text = time;
			StartTween(effect_time_G);
		}
	}
	
	public void StartEffect(int tier, string score) 
	{
		// Tiers outside 0 to 2 show nothing.
		switch (tier) 
		{
		case 0:
			StartEffectTier0(score);
			break;
		case 1:
			StartEffectTier1(score);
			break;
		case 2:
			StartEffectTier2(score);
			break;
		}
	}

	void StartEffectTier0(string score) 
	{
		// A gain written exactly as "+0" is not shown.
		if (score != "+0") 
		{
			effect_score_S.text = score;
			StartTween(effect_score_S);
		}
	}

	void StartEffectTier1(string score) 
	{
		// Random.Range with int bounds excludes the upper one, so any of the five words can be
		// picked before it is translated.
		effect_fantastic.text = LocalizationController.Translate(tier1Words[Random.Range(0, tier1Words.Length)]);
		StartTween(effect_fantastic);
		
		if (score != "+0") 
		{
			effect_score_L.text = score;
			StartTween(effect_score_L);
		}
	}
	
	void StartEffectTier2(string score) 
	{
		// The graphic is optional; when it is unassigned only the score label appears.
		if (effect_fantastic_graphic) 
		{
			// The path joins the current language with a two-digit suffix, for example
			// "SpecialEffect/Effect_" + language + "03". The widget is then sized to the texture's
			// pixels, and its scale tween target is set to 1.55 × Helper.stretchWidth on x and y.
			effect_fantastic_graphic.sprite2D = Resources.Load<Sprite>("SpecialEffect/Effect_" + LocalizationController.language + tier2Words[Random.Range(0, tier2Words.Length)]);
			effect_fantastic_graphic.SetDimensions(effect_fantastic_graphic.sprite2D.texture.width, effect_fantastic_graphic.sprite2D.texture.height);
			effect_fantastic_graphic.GetComponent<TweenScale>().to = new Vector3(1.55f * Helper.stretchWidth, 1.55f * Helper.stretchWidth, 1f);
			StartTween(effect_fantastic_graphic);
		}
		
		if (score != "+0") 
		{
			effect_score_L.text = score;
			StartTween(effect_score_L);
		}			
	}	
	
	
	/// <summary>
	/// Replays the widget's animation from its start even if a previous run is mid-play.
	/// TweenPosition and TweenColor must be present, and TweenScale is used only when the widget
	/// has one.
	/// </summary>
	private void StartTween(UIWidget tweenTarget) 
	{
		TweenPosition tweenPosition =  tweenTarget.GetComponent<TweenPosition>();		
		tweenPosition.enabled = true;
		tweenPosition.ResetToBeginning();
			
		TweenColor tweenColor = tweenTarget.GetComponent<TweenColor>();		
		tweenColor.enabled = true;
		tweenColor.ResetToBeginning();
		
		TweenScale tweenScale = tweenTarget.GetComponent<TweenScale>();
		if (tweenScale != null) 
		{
			tweenScale.enabled = true;
			tweenScale.ResetToBeginning();
		}
	}
}
