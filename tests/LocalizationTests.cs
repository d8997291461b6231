/*
 * Starts the localization controller under different UI cultures. It checks the language chosen,
 * the translations, the temporary font picked by API level and language, and that `LocalizeLabel`
 * translates text when its object starts.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class LocalizationTests : SceneTest
{
	readonly Font normalFont = new Font(), chineseFont = new Font(), koreanFont = new Font();

	void StartOn(string culture)
	{
		// The culture is set before the controller is added and its frame runs, so the controller
		// sees it when it starts.
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		LocalizationController localization = Add<LocalizationController>("Localization");
		localization.tempNormalFont = normalFont;
		localization.tempChineseFont = chineseFont;
		localization.tempKoreanFont = koreanFont;
		Host.Frame(0);
	}

	[Theory]
	[InlineData("en-GB", LocalizationController.Language.English, "Good")]
	[InlineData("zh-TW", LocalizationController.Language.Chinese_Trad, "不錯")]
	[InlineData("zh-CN", LocalizationController.Language.Chinese_Sim, "不错")]
	[InlineData("ru-RU", LocalizationController.Language.English, "Good")]
	public void TheLanguageFollowsTheDevice(string culture, LocalizationController.Language language, string good)
	{
		StartOn(culture);
		Assert.Equal(language, LocalizationController.language);
		Assert.Equal(good, LocalizationController.Translate("Good"));
	}

	[Fact]
	public void TheTemporaryFontFollowsTheApiLevelAndTheLanguage()
	{
		// At API level 21, Korean uses the Korean font, Japanese uses the Chinese font, and German
		// needs no temporary font and keeps the normal one. At level 20, Korean needs none either.
		AndroidJavaClass.apiLevel = 21;
		StartOn("ko-KR");
		Assert.True(LocalizationController.isNeedTempFont);
		Assert.Same(koreanFont, LocalizationController.tempFont);
		StartOn("ja-JP");
		Assert.Same(chineseFont, LocalizationController.tempFont);
		StartOn("de-DE");
		Assert.False(LocalizationController.isNeedTempFont);
		Assert.Same(normalFont, LocalizationController.tempFont);

		AndroidJavaClass.apiLevel = 20;
		StartOn("ko-KR");
		Assert.False(LocalizationController.isNeedTempFont);
	}

	[Fact]
	public void MissingKeysStayAsTheyAreAndLabelsAreTranslatedOnAwake()
	{
		// A key with no entry is returned unchanged.
		Assert.Equal("No such key", LocalizationController.Translate("No such key"));
		UILabel label = Add<UILabel>("Label");
		// This object has both a `UILabel` and a `TextMesh`. Only the `UILabel` gets the
		// translation, and the mesh text stays empty.
		label.gameObject.AddComponent<TextMesh>();
		label.gameObject.AddComponent<LocalizeLabel>().key = "Move";
		TextMesh mesh = Add<TextMesh>("Mesh");
		mesh.gameObject.AddComponent<LocalizeLabel>().key = "Time In Game";
		Host.Frame(0);
		Assert.Equal("Moves", label.text);
		Assert.Equal("", label.GetComponent<TextMesh>().text);
		Assert.Equal("Time", mesh.text);
	}
}
