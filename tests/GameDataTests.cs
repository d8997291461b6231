/*
 * Checks GameData: the starting value of each setting, that values written through its properties
 * read back, that achievements complete one by one, and that the init object's DeleteSave message
 * removes the saved Premium key from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class GameDataTests : SceneTest
{
	[Fact]
	public void SettingsStartAtTheirDefaultsAndKeepWhatIsSet()
	{
		Assert.False(GameData.isPremium);
		Assert.True(GameData.isFirstTime && GameData.isFacebook && GameData.isAssist && GameData.isSound);
		Assert.False(GameData.isReadRushTutor || GameData.isReadSumTutor || GameData.isReadMultipleTutor || GameData.isSettingPage);
		Assert.False(GameData.isPPA_Complete1Roundof5Numbers || GameData.isPPA_PlaytoSecondDay || GameData.IsOpenedRoundRateUs);
		Assert.Equal(ColorToneController.ColorTone.Blue, GameData.colorTone);
		Assert.Equal(0, GameData.completedChallengeMatch);

		GameData.isSound = false;
		GameData.colorTone = ColorToneController.ColorTone.Pink;
		GameData.isPPA_Play3TimesADay = true;
		GameData.completedChallengeMatch = 3;
		// Completing PlaytoThirdDay must leave PlaytoForthDay incomplete, so achievements are
		// stored separately.
		GameData.SetAchievementCompleted(AchievementController.Type.PlaytoThirdDay);

		Assert.False(GameData.isSound);
		Assert.Equal(ColorToneController.ColorTone.Pink, GameData.colorTone);
		Assert.True(GameData.isPPA_Play3TimesADay);
		Assert.Equal(3, GameData.completedChallengeMatch);
		Assert.True(GameData.IsAchievementCompleted(AchievementController.Type.PlaytoThirdDay));
		Assert.False(GameData.IsAchievementCompleted(AchievementController.Type.PlaytoForthDay));
	}

	[Fact]
	public void DeleteSaveEmptiesThePlayerPrefs()
	{
		InitController init = Add<InitController>("Init");
		// Premium is set before the delete, and the test then checks that no Premium key remains.
		GameData.isPremium = true;
		// The message is sent by name. Host.Call finds the method whether it is public or private,
		// and skips quietly if none exists, so only the assertion catches a missing method.
		init.gameObject.SendMessage("DeleteSave");
		Assert.False(PlayerPrefs.HasKey("Premium"));
	}
}
