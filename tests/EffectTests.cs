/*
 * Checks the scene's effect controller: score and time pop-up labels, boxes that fly from given
 * points to a label, flash boxes that pulse in place, and an effect box's spin. Most tests build
 * the tutorial scene with a play mode saved in PlayerPrefs, step game time with Host.Frame or
 * Host.Run, and then read components or count scene objects.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
	/// <summary>
	/// The mode is saved before the scene is built. The tutorial's object is then deactivated, so
	/// the zero-second frame skips it and its children. That frame still runs Awake, OnEnable and
	/// Start for the rest of the scene, and no game time passes.
	/// </summary>
	static EffectController Build(Mode mode)
	{
		PlayerPrefs.SetInt("PlayMode", (int)mode);
		InGameTutorialController tutorial = TutorialScene.Build();
		tutorial.gameObject.SetActive(false);
		Host.Frame(0);
		return tutorial.effectController;
	}

	/// <summary>
	/// Host.objects loses an object at the end of the frame in which it is destroyed, so this count
	/// falls as boxes finish.
	/// </summary>
	static List<GameObject> EffectBoxes()
	{
		return Host.objects.Where(go => go.GetComponent<EffectBox>() != null).ToList();
	}

	[Fact]
	public void ScoreAndTimePopUpsShowByTier()
	{
		EffectController effects = Build(Mode.Rush);
		// A "+0" score starts no pop-up: the small score label's position tween stays off.
		effects.StartEffect(0, "+0");
		Assert.False(effects.effect_score_S.GetComponent<TweenPosition>().enabled);
		effects.StartEffect(0, "+3");
		Assert.Equal("+3", effects.effect_score_S.text);
		Assert.True(effects.effect_score_S.GetComponent<TweenColor>().enabled);

		effects.StartEffect(1, "+7");
		Assert.Contains(effects.effect_fantastic.text, new[] { "Good", "Cool", "Wow", "Super", "Well done" });
		Assert.Equal("+7", effects.effect_score_L.text);

		// The expected x scale, 1.55 × 4/3 ≈ 2.067, is 1.55 times 960/720, the new width over the
		// stub's default width.
		Screen.width = 960;
		effects.StartEffect(2, "+20");
		UI2DSprite graphic = effects.effect_fantastic_graphic;
		Assert.StartsWith("Effect_English0", graphic.sprite2D.name);
		Assert.Equal(512, graphic.width);
		Assert.Equal(256, graphic.height);
		Assert.Equal(1.55f * 4 / 3, graphic.GetComponent<TweenScale>().to.x, 3);
		Assert.Equal("+20", effects.effect_score_L.text);
		// A tier-3 call with "+99" leaves the large score label at "+20".
		effects.StartEffect(3, "+99");
		Assert.Equal("+20", effects.effect_score_L.text);

		effects.StarTimeEffect(true, "-5");
		Assert.Equal("-5", effects.effect_time_R.text);
		Assert.False(effects.effect_time_G.GetComponent<TweenPosition>().enabled);
		effects.StarTimeEffect(false, "+5");
		Assert.Equal("+5", effects.effect_time_G.text);
		// Host.Run(1.1) runs 33 frames of 1/30 s. By then the green label's position tween has
		// finished and switched itself off.
		Host.Run(1.1f);
		Assert.False(effects.effect_time_G.GetComponent<TweenPosition>().enabled);
	}

	[Theory]
	[InlineData(Mode.Rush, -0.3f)]
	[InlineData(Mode.Sum, 0.3f)]
	public void FlyingBoxesLeaveApartAndEndAtTheScoreInRushOrTheTime(Mode mode, float labelX)
	{
		EffectController effects = Build(mode);
		effects.scoreLabel.localPosition = new Vector3(-0.3f, 0.5f);
		effects.timeLabel.localPosition = new Vector3(0.3f, 0.5f);
		// Only one box exists right away. Host.Run(0.12) runs 4 frames (about 0.133 s), after
		// which there is a second box.
		effects.StartFlyBoxEffect(new List<Vector3> { new Vector3(0, 0), new Vector3(0.2f, 0), new Vector3(0.4f, 0) });
		Assert.Single(EffectBoxes());
		Host.Run(0.12f);
		Assert.Equal(2, EffectBoxes().Count);
		Host.Run(0.8f);
		Assert.Equal(3, EffectBoxes().Count);
		// Precision 1 compares to one decimal place, so the first box must have reached the score
		// label (-0.3) in Rush or the time label (0.3) in Sum.
		Assert.Equal(labelX, EffectBoxes()[0].transform.position.x, 1);
		Host.Run(0.4f);
		Assert.Empty(EffectBoxes());
	}

	[Fact]
	public void FlashBoxesPulseInPlaceAndTheTutorialFlashRepeatsUntilStopped()
	{
		EffectController effects = Build(Mode.Rush);
		List<Vector3> at = new List<Vector3> { new Vector3(0, 0), new Vector3(0.2f, 0) };
		effects.StartFlashBoxEffect(at);
		Host.Run(0.2f);
		Assert.Equal(2, EffectBoxes().Count);
		// The flash boxes are placed with EffectBox switched off, so they stay still, and they sit
		// at z = 5.
		Assert.All(EffectBoxes(), box => Assert.False(box.GetComponent<EffectBox>().enabled));
		Assert.Equal(5f, EffectBoxes()[0].transform.position.z);
		Host.Run(2.6f);
		Assert.Empty(EffectBoxes());

		// The coroutine is started and stopped by name, the only way StopCoroutine(string) can end
		// it.
		effects.StartCoroutine("FlashTutorialBoxEffect", at);
		Host.Run(2.5f);
		Assert.Equal(4, EffectBoxes().Count);
		effects.StopCoroutine("FlashTutorialBoxEffect");
		Host.Run(3f);
		Assert.Empty(EffectBoxes());
	}

	/// <summary>
	/// One frame of 1 s runs Awake, OnEnable, Start and Update together, with deltaTime 1. The z
	/// angle is then the spin per second, expected within 126 to 234 (180 ± 54).
	/// </summary>
	[Fact]
	public void AnEffectBoxSpinsAtItsOwnSpeed()
	{
		EffectBox box = Add<EffectBox>("EffectBox");
		Host.Frame(1);
		Assert.InRange(box.transform.eulerAngles.z, 126f, 234f);
	}
}
