/*
 * Builds the slide-out setting bar and its three panels, with four buttons that all share the same
 * panel references. The tests click the buttons and check which panels open, where the bar ends
 * after sliding, the arrow sprite, how often the banner shows and which events are reported in
 * order. Premium players get no upgrade button and no banner.
 */
using Muneris.AppEvent;
using Muneris.BannerAd;
using UnityEngine;
using Xunit;

public class SettingBarTests : SceneTest
{
	GameObject settingBar, leaderBoardPanel, settingPanel, upgradePanel;
	SettingBarButtons leaderBoard, bar, settings, upgrade;

	void Build()
	{
		// The panels must exist before the buttons, because `Button` copies the current field
		// values. Buttons made first would hold null panels.
		settingBar = new GameObject("SettingBar");
		leaderBoardPanel = Panel("LeaderBoardPanel");
		settingPanel = Panel("SettingPanel");
		upgradePanel = Panel("UpgradePanel");
		leaderBoard = Button("LeaderBoardButton");
		bar = Button("SettingBarButton");
		settings = Button("SettingButton");
		upgrade = Button("UpgradeButton");
		// `SlideBar` finds this child by its name "Arrow".
		Add<UISprite>("Arrow", bar);
		Host.Frame(0);
	}

	SettingBarButtons Button(string name)
	{
		SettingBarButtons button = Add<SettingBarButtons>(name);
		button.LeaderBoardPanel = leaderBoardPanel;
		button.settingBar = settingBar;
		button.SettingPanel = settingPanel;
		button.upgradePanel = upgradePanel;
		return button;
	}

	void SlideBar(float expectedX, string arrow)
	{
		Click(bar);
		// 0.2 seconds of run time lets the slide finish before x is read.
		Host.Run(0.2f);
		Assert.Equal(expectedX, settingBar.transform.localPosition.x);
		Assert.Equal(arrow, bar.transform.Find("Arrow").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void TheBarSlidesOutAndBackAndTheButtonsOpenTheirPanels()
	{
		Build();
		Click(leaderBoard);
		Assert.True(leaderBoardPanel.activeSelf);
		SlideBar(-229, "btn_arrow_flip");
		SlideBar(500, "btn_arrow");
		Click(upgrade);
		Assert.True(upgradePanel.activeSelf);
		Click(settings);
		Assert.True(settingPanel.activeSelf);
		Assert.Equal(1, BannerAd.shown);
		// The banner event is reported after the settings page event and shows once.
		Assert.Equal(new[] { "@Leaderboard page", "@Upgrade page", "@Setting page", "banner" }, AppEvent.reported);
	}

	[Fact]
	public void APremiumPlayerHasNoUpgradeButtonAndNoBanner()
	{
		GameData.isPremium = true;
		Build();
		Assert.False(upgrade.gameObject.activeSelf);
		// Without the upgrade button, the settings button moves to -164 and the bar slides out to
		// 30 instead of -229.
		Assert.Equal(-164f, settings.transform.localPosition.x);
		SlideBar(30, "btn_arrow_flip");
		Click(settings);
		Assert.True(settingPanel.activeSelf);
		Assert.Equal(0, BannerAd.shown);
	}
}
