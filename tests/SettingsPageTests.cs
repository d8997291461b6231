/*
 * Builds settings rows, each with "tick" and "color" child sprites, and clicks them. The checks
 * cover the sound and assist toggles, the colour tone cycle and the widgets it colours, and the
 * pages or events the other rows trigger.
 */
using Muneris.AppEvent;
using UnityEngine;
using Xunit;

public class SettingsPageTests : SceneTest
{
	static SettingButtons Row(SettingButtons.SettingType type)
	{
		SettingButtons row = Add<SettingButtons>(type.ToString());
		row.settingType = type;
		Add<UISprite>("tick", row);
		Add<UISprite>("color", row);
		return row;
	}

	/// <summary>
	/// Children are found by name, so this relies on `Row` having added "tick" and "color".
	/// </summary>
	static UISprite Child(SettingButtons row, string name)
	{
		return row.transform.Find(name).GetComponent<UISprite>();
	}

	[Fact]
	public void SoundAndAssistToggleTheirTicks()
	{
		SettingButtons sound = Row(SettingButtons.SettingType.Sound);
		SettingButtons assist = Row(SettingButtons.SettingType.Assist);
		Host.Frame(0);
		Assert.True(Child(sound, "tick").enabled);
		// Turning sound off clears the flag, hides the tick and sets the volume to 0. Clicking
		// again restores the tick and a volume of 1.
		Click(sound);
		Assert.False(GameData.isSound);
		Assert.False(Child(sound, "tick").enabled);
		Assert.Equal(0f, AudioListener.volume);
		Click(sound);
		Assert.True(Child(sound, "tick").enabled);
		Assert.Equal(1f, AudioListener.volume);

		Click(assist);
		Assert.False(GameData.isAssist);
		Assert.False(Child(assist, "tick").enabled);
	}

	[Fact]
	public void ColorsStepThroughTheFourTonesAndColourTheWidgets()
	{
		ColorToneController tones = Add<ColorToneController>("Tones");
		UILabel title = Add<UILabel>("Title");
		tones.widgets = new UIWidget[] { title };
		SettingButtons colors = Row(SettingButtons.SettingType.Colors);
		Host.Frame(0);
		// The first tone is blue, and each widget takes `toneColors` at the tone's index.
		Assert.Equal("icon_color_blue", Child(colors, "color").spriteName);
		Assert.Equal(tones.toneColors[0], title.color);

		Click(colors);
		Assert.Equal("icon_color_green", Child(colors, "color").spriteName);
		Assert.Equal(tones.toneColors[1], title.color);
		// Three more clicks make four in all and wrap back to blue and `toneColors[0]`.
		for (int i = 0; i < 3; i++)
			Click(colors);
		Assert.Equal(ColorToneController.ColorTone.Blue, GameData.colorTone);
		Assert.Equal(tones.toneColors[0], title.color);
	}

	[Fact]
	public void TheOtherRowsOpenTheirPagesOrReportTheirEvents()
	{
		SettingButtons rate = Row(SettingButtons.SettingType.Rate);
		SettingButtons privacy = Row(SettingButtons.SettingType.Privacy);
		SettingButtons moreApps = Row(SettingButtons.SettingType.MoreApps);
		SettingButtons support = Row(SettingButtons.SettingType.Support);
		Host.Frame(0);
		Click(rate);
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
		Click(privacy);
		Assert.Equal("http://policy.example/privacy-policy/", Application.openedURL);
		Click(moreApps);
		Click(support);
		// More apps and support only report events, in the order they were clicked.
		Assert.Equal(new[] { "moreapps", "customersupport" }, AppEvent.reported);
	}
}
