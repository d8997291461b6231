/*
 * Builds the pop-up controller with its four dialog panels, a game controller with a statistics
 * panel, and the store controller. It then runs one frame so all of them have started before any
 * test. The tests drive the static openers and the dismiss and button handlers. They cover the ad,
 * rate, assist and upgrade flows, the back-key path through `IsOnPopupUpgrade`, the once-only rate
 * prompts, restoring a purchase from the Facebook row, and a price label taken from the store.
 */
using Muneris.AppEvent;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

public class PopUpTests : SceneTest
{
	readonly PopUpController popUps;
	readonly GameController game;

	public PopUpTests()
	{
		popUps = Add<PopUpController>("PopUps");
		popUps.challengePremiumDialog = Panel("Challenge");
		popUps.statPremiumDialog = Panel("Stat");
		popUps.assistPremiumDialog = Panel("Assist");
		popUps.rateUsDialog = Panel("RateUs");
		game = Add<GameController>("Game");
		// Reuses the statistics panel builder so the ad flow has a hidden panel to reveal.
		game.statisticPanel = StatisticsTests.BuildPanel();
		Add<MunerisController>("Muneris");
		Host.Frame(0);
	}

	[Fact]
	public void EachDialogOpensAndCloses()
	{
		PopUpController.OpenChallengeDialog();
		PopUpController.OpenStatPremiumDialog();
		PopUpController.OpenAssistPremiumDialog();
		PopUpController.OpenRateUsDialog();
		Assert.True(popUps.challengePremiumDialog.activeSelf && popUps.statPremiumDialog.activeSelf && popUps.assistPremiumDialog.activeSelf && popUps.rateUsDialog.activeSelf);
		popUps.DismissChallengeDialog();
		popUps.DismissStatPremiumDialog();
		popUps.DismissAssistPremiumDialog();
		popUps.DismissRateUsDialog();
		Assert.False(popUps.challengePremiumDialog.activeSelf || popUps.statPremiumDialog.activeSelf || popUps.assistPremiumDialog.activeSelf || popUps.rateUsDialog.activeSelf);
	}

	[Fact]
	public void ViewingTheAdShowsTheStatisticsAndRatingOpensTheStorePage()
	{
		PopUpController.OpenStatPremiumDialog();
		// Viewing the ad closes the dialog, shows the statistics panel and reports "featured".
		popUps.OnViewAdButtonPressed();
		Assert.False(popUps.statPremiumDialog.activeSelf);
		Assert.True(game.statisticPanel.gameObject.activeSelf);
		Assert.Contains("featured", AppEvent.reported);

		PopUpController.OpenRateUsDialog();
		popUps.OnRateButtonPressed();
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
		Assert.False(popUps.rateUsDialog.activeSelf);
	}

	[Fact]
	public void AssistContinueGoesToTheTutorialTheFirstTimeAndToTheGameAfter()
	{
		PopUpController.OpenAssistPremiumDialog();
		// The first continue clears assist, marks the Multiples tutorial as read, stores
		// `IsTutorial` as 0 and loads Tutorial. Because the tutorial is now read, the second
		// continue loads Rush.
		popUps.OnAssistContinueButtonPressed();
		Assert.False(popUps.assistPremiumDialog.activeSelf);
		Assert.False(GameData.isAssist);
		Assert.True(GameData.isReadMultipleTutor);
		Assert.Equal(0, PlayerPrefs.GetInt("IsTutorial", -1));
		Assert.Equal("Tutorial", Application.loadedLevelName);
		popUps.OnAssistContinueButtonPressed();
		Assert.Equal("Rush", Application.loadedLevelName);
	}

	[Fact]
	public void TheBackKeyLeavesWhicheverUpgradeDialogIsOpen()
	{
		// With no dialog open the check returns false. With one open it returns true and acts as
		// the back key for that dialog: challenge loads HomePage, stat closes and shows the
		// statistics, and assist goes on to Tutorial.
		Assert.False(PopUpController.IsOnPopupUpgrade());
		PopUpController.OpenChallengeDialog();
		Assert.True(PopUpController.IsOnPopupUpgrade());
		Assert.Equal("HomePage", Application.loadedLevelName);
		popUps.DismissChallengeDialog();

		PopUpController.OpenStatPremiumDialog();
		Assert.True(PopUpController.IsOnPopupUpgrade());
		Assert.False(popUps.statPremiumDialog.activeSelf);
		Assert.True(game.statisticPanel.gameObject.activeSelf);

		PopUpController.OpenAssistPremiumDialog();
		Assert.True(PopUpController.IsOnPopupUpgrade());
		Assert.False(popUps.assistPremiumDialog.activeSelf);
		Assert.Equal("Tutorial", Application.loadedLevelName);
	}

	[Fact]
	public void EachRateUsPromptAsksOnce()
	{
		RateUsController.CheckRoundRateUs();
		Assert.True(popUps.rateUsDialog.activeSelf);
		popUps.DismissRateUsDialog();
		// After a dismiss, a second check does not reopen the dialog. The round and challenge
		// prompts are tracked apart, so the challenge prompt still opens once.
		RateUsController.CheckRoundRateUs();
		Assert.False(popUps.rateUsDialog.activeSelf);

		RateUsController.CheckChallengeRateUs();
		Assert.True(popUps.rateUsDialog.activeSelf);
		popUps.DismissRateUsDialog();
		RateUsController.CheckChallengeRateUs();
		Assert.False(popUps.rateUsDialog.activeSelf);
	}

	[Fact]
	public void UpgradingLeavesThePlayerUnpaidUntilTheStoreAnswersPaid()
	{
		popUps.OnUpgradeButtonPressed();
		Assert.False(GameData.isPremium);
		// Premium is set only once the store answers that the purchase was paid.
		VirtualStore.answersPaid = true;
		popUps.OnUpgradeButtonPressed();
		Assert.True(GameData.isPremium);
	}

	[Fact]
	public void TheFacebookRowRestoresWhatWasBought()
	{
		SettingButtons row = Add<SettingButtons>("Facebook");
		row.settingType = SettingButtons.SettingType.Facebook;
		Add<UISprite>("tick", row);
		Host.Frame(0);
		Click(row);
		Assert.False(GameData.isPremium);

		VirtualStore.answersPaid = true;
		MunerisController.Purchase("premiumpack1");
		// The purchase is recorded first and premium is then cleared. The next click must
		// therefore restore it from what the store holds.
		GameData.isPremium = false;
		Click(row);
		Assert.True(GameData.isPremium);
	}

	[Fact]
	public void ThePriceLabelShowsTheStoresPrice()
	{
		// The package is added before the store controller starts. The label's "$1.99" matches the
		// default price set in `SceneTest` and is swapped for the store's "$2.49".
		VirtualStore.packages.Add(new ProductPackage { packageId = "premiumpack1", price = "$2.49" });
		Add<MunerisController>("Store");
		UILabel label = Add<UILabel>("Price");
		label.text = "Upgrade for $1.99";
		label.gameObject.AddComponent<DynamicePriceLabel>();
		Host.Frame(0);
		Assert.Equal("Upgrade for $2.49", label.text);
	}
}
