/*
 * Runs the in-game tutorial scene from start to finish in each play mode. `Begin` writes the mode
 * and the tutorial flag to PlayerPrefs and then builds the scene. After that, `Play` drags across
 * named tiles and lets the scene settle after each drag. Each drag depends on the board the
 * earlier drags left behind, so the steps must stay in the order shown. The checks cover the
 * target number, the bar messages, the attempt label and the level loaded at the end.
 */
using UnityEngine;
using Xunit;

public class InteractiveTutorialTests : SceneTest
{
	/// <summary>
	/// The prefs must be written before `TutorialScene.Build`, because the scene is built from
	/// them. Running for the settle time lets start-up finish before the first check.
	/// </summary>
	static InGameTutorialController Begin(Mode mode, int isTutorial)
	{
		PlayerPrefs.SetInt("PlayMode", (int)mode);
		PlayerPrefs.SetInt("IsTutorial", isTutorial);
		InGameTutorialController tutorial = TutorialScene.Build();
		Host.Run(TutorialScene.SettleSeconds);
		return tutorial;
	}

	static void Play(params string[] tiles)
	{
		// Asserting the drag result makes a rejected path fail at that step, not at a later check
		// that would say less.
		Assert.True(TutorialScene.Drag(tiles));
		Host.Run(TutorialScene.SettleSeconds);
	}

	static string Number(string tile)
	{
		// The tile's number is the text of the `TextMesh` in its children, for example "10" for
		// Target.
		return GameObject.Find(tile).GetComponentInChildren<TextMesh>().text;
	}

	[Fact]
	public void RushIsPlayedToTheEndAndTheRightSumInTheWrongOrderResets()
	{
		InGameTutorialController tutorial = Begin(Mode.Rush, 0);
		Assert.Equal("10", Number("Target"));
		Assert.Equal("Link the flashing 6, 2 and 2 to make the target 10.", tutorial.tutorialBarMessage.text);
		// The drag links the right numbers, 6, 2 and 2, in the reverse of the asked order. The
		// test expects Box1 to go back to its initial sprite, keep its 6, and leave the count at
		// 0/3.
		Play("Box7", "Box2", "Box1");
		Assert.Same(tutorial.boxInit, GameObject.Find("Box1").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("6", Number("Box1"));
		Assert.Equal("0/3", tutorial.attemptNo.text);

		// The same three tiles in the asked order raise the count to 1/3 and move on to the
		// long-link step.
		Play("Box1", "Box2", "Box7");
		Assert.Equal("1/3", tutorial.attemptNo.text);
		Assert.Equal("Long links score big: link the bottom row to make 11.", tutorial.tutorialBarMessage.text);
		Play("Box21", "Box22", "Box23", "Box24", "Box25");
		Assert.True(tutorial.wellTutorialBar.gameObject.activeSelf);
		Assert.Equal("Well done! Now make 14 with the flashing numbers.", tutorial.wellTutorialBarMessage.text);
		Play("Box21", "Box22", "Box17", "Box16");
		Assert.Equal("Great! You are ready to play.", tutorial.tutorialBarMessage.text);
		Assert.Equal("Rush", Application.loadedLevelName);
	}

	[Fact]
	public void SumHoldsItsResultUntilTheTapThenReturnsToTheSettingsPage()
	{
		InGameTutorialController tutorial = Begin(Mode.Sum, 1);
		Play("Box1", "Box6", "Box2");
		// In Sum mode `attemptNo` holds a plain number, not the x/3 count of Rush. Here it reads 4
		// after the first link and 12 after the tap.
		Assert.Equal("4", tutorial.attemptNo.text);
		Play("Box18", "Box23", "Box24");
		Assert.True(tutorial.flashFormuala.gameObject.activeSelf);
		Assert.Equal("3", Number("Box18"));
		Assert.Equal("Well done! Tap the screen to clear the numbers.", tutorial.wellTutorialBarMessage.text);
		// A one-tile drag acts as the tap that clears the held result. The test expects HomePage
		// with the settings page flag set.
		Play("Box1");
		Assert.Equal("12", tutorial.attemptNo.text);
		Assert.Equal("HomePage", Application.loadedLevelName);
		Assert.True(GameData.isSettingPage);
		Assert.False(tutorial.wellTutorialBar.gameObject.activeSelf);
	}

	[Fact]
	public void MultiplesTakesAnyMultipleOfTheTarget()
	{
		InGameTutorialController tutorial = Begin(Mode.Multiples, 0);
		Assert.Equal("5", Number("Target"));
		// Box3 and Box9 are not accepted, so the label stays at 0. Box4 and Box3 then raise it to
		// 5, and the target changes from 5 to 6.
		Play("Box3", "Box9");
		Assert.Equal("0", tutorial.attemptNo.text);
		Play("Box4", "Box3");
		Assert.Equal("5", tutorial.attemptNo.text);
		Assert.Equal("6", Number("Target"));
		Play("Box2", "Box7", "Box8");
		Assert.Equal("11", tutorial.attemptNo.text);
		Play("Box16", "Box17", "Box18", "Box23");
		Assert.Equal("Rush", Application.loadedLevelName);
	}
}
