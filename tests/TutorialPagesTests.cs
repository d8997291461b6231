/*
 * Builds the page tutorial with nine page sprites, nine numbered text labels and three dots. It
 * then steps through the Rush, Sum, Multiples and full tutorials. The checks cover the page, text
 * and dot shown, the read flags set, and whether a level loads at the end.
 */
using UnityEngine;
using Xunit;

public class TutorialPagesTests : SceneTest
{
	readonly TutorialController tutorial;

	public TutorialPagesTests()
	{
		tutorial = Add<TutorialController>("Tutorial");
		tutorial.tutorialPanel = Panel("Panel");
		tutorial.tutorialPage = Add<UI2DSprite>("Page");
		tutorial.tutorialTextParent = new GameObject("Texts").transform;
		tutorial.tutorialSprites = new Sprite[9];
		for (int i = 0; i < 9; i++)
		{
			tutorial.tutorialSprites[i] = new Sprite();
			Add<UILabel>(i.ToString(), tutorial.tutorialTextParent);
		}
		tutorial.dotSprites = new[] { Add<UISprite>("Dot0"), Add<UISprite>("Dot1"), Add<UISprite>("Dot2") };
		Host.Frame(0);
	}

	/// <summary>
	/// Page n shows sprite n and only text n, and the lit dot is n % 3. So Rush covers pages 0 to
	/// 2, Sum 3 to 5 and Multiples 6 to 8.
	/// </summary>
	void AssertPage(int page)
	{
		Assert.Same(tutorial.tutorialSprites[page], tutorial.tutorialPage.sprite2D);
		for (int i = 0; i < 9; i++)
			Assert.Equal(i == page, tutorial.tutorialTextParent.Find(i.ToString()).gameObject.activeSelf);
		for (int i = 0; i < 3; i++)
			Assert.Equal(i == page % 3 ? "Tutor_pageD02" : "Tutor_pageD01", tutorial.dotSprites[i].spriteName);
	}

	[Fact]
	public void EachModesPagesPlayInTurnAndTheEndClosesThePanel()
	{
		tutorial.ShowRushTutorial(false);
		Assert.True(GameData.isReadRushTutor);
		Assert.True(tutorial.tutorialPanel.activeSelf);
		AssertPage(0);
		tutorial.UpdateTutorialPage();
		tutorial.UpdateTutorialPage();
		AssertPage(2);
		// Stepping past the last Rush page closes the panel and hides its text. Since false was
		// passed, no level loads.
		tutorial.UpdateTutorialPage();
		Assert.False(tutorial.tutorialPanel.activeSelf);
		Assert.False(tutorial.tutorialTextParent.Find("2").gameObject.activeSelf);
		Assert.Null(Application.loadedLevelName);

		tutorial.ShowMultipleTutorial(false);
		Assert.True(GameData.isReadMultipleTutor);
		AssertPage(6);
		// The back button closes the panel from any page.
		tutorial.OnBackButtonPressed();
		Assert.False(tutorial.tutorialPanel.activeSelf);
	}

	[Fact]
	public void TheSumTutorialGoesOnToTheGameWhenAsked()
	{
		tutorial.ShowSumTutorial(true);
		Assert.True(GameData.isReadSumTutor);
		AssertPage(3);
		// With true passed, stepping past page 5 loads Rush.
		for (int i = 0; i < 3; i++)
			tutorial.UpdateTutorialPage();
		Assert.Equal("Rush", Application.loadedLevelName);
	}

	[Fact]
	public void TheWholeTutorialShowsAllNinePagesWithoutSettingTheReadFlags()
	{
		tutorial.ShowAllTutorial();
		// Eight steps reach page 8, the ninth closes the panel, and no read flag is set.
		for (int i = 0; i < 8; i++)
			tutorial.UpdateTutorialPage();
		AssertPage(8);
		tutorial.UpdateTutorialPage();
		Assert.False(tutorial.tutorialPanel.activeSelf);
		Assert.False(GameData.isReadRushTutor || GameData.isReadSumTutor || GameData.isReadMultipleTutor);
	}
}
