/*
 * Drives one settings-panel button whose behaviour is chosen by settingType. Start seeds
 * PlayerPrefs defaults. OnEnable redraws the tick or colour icon from GameData each time the
 * button is enabled. OnClick toggles the matching GameData value or performs the action, then
 * redraws the same indicator.
 */
using UnityEngine;

public class SettingButtons : MonoBehaviour {
    public enum SettingType
    {
        Sound,
        Facebook,
        Tutorial,
        MoreApps,
        Colors,
        Rate,
        Support,
        Assist,
        Privacy
    }

    public SettingType settingType;
    public GameObject controller;

	// Use this for initialization
	void Start () {
	    // Each key is written only when absent, so a stored choice survives, and each default is
	    // the string "True".
	    if (!PlayerPrefs.HasKey("Sound"))
        {
            PlayerPrefs.SetString("Sound", "True");
        }
        if (!PlayerPrefs.HasKey("Facebook"))
        {
            PlayerPrefs.SetString("Facebook", "True");
        }
        if (!PlayerPrefs.HasKey("Assist"))
        {
            PlayerPrefs.SetString("Assist", "True");
        }

	}

    void OnEnable()
    {
        switch (settingType)
        {
            case SettingType.Sound:
                SetTick(GameData.isSound);
                break;
            // The Facebook tick is always cleared, whatever is stored.
            case SettingType.Facebook:
                SetTick(false);
                break;
            case SettingType.Assist:
                SetTick(GameData.isAssist);
                break;
            case SettingType.Colors:
                SetColor(GameData.colorTone);
                break;
        }
    }

    /// <summary>
    /// Shows or hides the sprite on the child object named "tick".
    /// </summary>
    void SetTick(bool isEnable)
    {
        transform.FindChild("tick").GetComponent<UISprite>().enabled = isEnable;
    }

    /// <summary>
    /// The icon sprite is icon_color_ plus the lowercased tone name, so a tone named X maps to
    /// icon_color_x. Reset is then called on the shared ColorToneController.
    /// </summary>
    void SetColor(ColorToneController.ColorTone colorTone)
    {
        transform.FindChild("color").GetComponent<UISprite>().spriteName = "icon_color_" + colorTone.ToString().ToLower();
        ColorToneController.instance.Reset();
    }

    void OnClick()
    {
        switch (settingType)
        {
            case SettingType.Sound:
                // The flag is flipped first, so AudioController.SetAudio runs after the change and
                // the tick shows the new value.
                GameData.isSound = !GameData.isSound;
                AudioController.SetAudio();
                SetTick(GameData.isSound);
                break;
            case SettingType.Facebook:
                MunerisController.Restore();
                break;
            case SettingType.Assist:
                GameData.isAssist = !GameData.isAssist;
                SetTick(GameData.isAssist);
                break;
            // Tutorial does nothing here.
            case SettingType.Tutorial:
                break;
            case SettingType.MoreApps:
                MunerisController.ReportEvent("moreapps");
                break;
            case SettingType.Colors:
                // Advances to the next of four tones and wraps with Mathf.Repeat: tone 2 becomes
                // 3, and tone 3 becomes 4, which Repeat folds back to 0.
                GameData.colorTone = (ColorToneController.ColorTone)((int)Mathf.Repeat((float)GameData.colorTone + 1, 4));
                SetColor(GameData.colorTone);
                break;
            // Opens a fixed web address.
            case SettingType.Rate:
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.alvavo.google.summa");
                break;
            case SettingType.Support:
                MunerisController.ReportEvent("customersupport");
                break;
            case SettingType.Privacy:
                Application.OpenURL("http://policy.example/privacy-policy/");
                break;
        }
    }
}
