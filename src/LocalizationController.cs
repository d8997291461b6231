/*
 * Picks the UI language and font, then loads translations from the Resources folder into a static
 * dictionary for Translate. Start reads the Android SDK level to decide whether a substitute font
 * may be needed. It maps the system language to a resource file, asking a native Java method to
 * tell Simplified from Traditional Chinese. The font choice then depends on the language found.
 * Translate falls back to loading Traditional Chinese when called before Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalizationController : MonoBehaviour
{
    /// <summary>
    /// Built by InitLocalizationDict and shared by every caller of Translate. Each load replaces
    /// the whole dictionary.
    /// </summary>
    private static Dictionary<string, string> localizationDict;

    #region Language and Font

    public static bool isNeedTempFont;
    public static LocalizationController instance;

    public enum Language
    {
        English,
        Chinese_Trad,
        Chinese_Sim,
        Korean,
        Japanese,
        French,
        German,
        Italian,
        Portguese,
        Spanish,
        Swedish,
        Dutch,
        Norwegian,
        Danish
    }

    /// <summary>
    /// Stays Traditional Chinese until Start maps the system language.
    /// </summary>
    public static Language language = LocalizationController.Language.Chinese_Trad;
    public static Font tempFont;

    public Font tempNormalFont;
    public Font tempChineseFont;
    public Font tempKoreanFont;

    /// <summary>
    /// Calls a static Java method through JNI, so this works only on an Android device with that
    /// class present. The returned string is expected to look like "zh_CN".
    /// </summary>
    public static string _Native_getDeviceLanguage()
    {
        using (AndroidJavaClass cls = new AndroidJavaClass("com.test.test.DeviceLanguage"))
        {
            return cls.CallStatic<string>("getDefaultLanguage");
        }
    }

    public static bool isChinese
    {
        get
        {
            return language == Language.Chinese_Sim || language == Language.Chinese_Trad;
        }
    }
    #endregion

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        int androidVersion = 0;
        using (AndroidJavaClass version = new AndroidJavaClass("android.os.Build$VERSION"))
        {
            androidVersion = version.GetStatic<int>("SDK_INT");
            Debug.Log(androidVersion);
        }

        // SDK levels from 21 upward first mark a substitute font as possibly needed. The language
        // check below may clear this again.
        if (androidVersion > 20)
        {
            Debug.Log("SDK > 20!!");
            isNeedTempFont = true;
        }
        else
        {
            Debug.Log("SDK <= 20!!");
        }

        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                InitLocalizationDict("english");
                language = Language.English;
                break;
            case SystemLanguage.Chinese:
                // Traditional Chinese is loaded first, then replaced when the device locale starts
                // with "zh_CN".
                InitLocalizationDict("chinese_trad");
                language = Language.Chinese_Trad;
                string deviceLanguage = _Native_getDeviceLanguage();
                if (deviceLanguage.StartsWith("zh_CN"))
                {
                    InitLocalizationDict("chinese_simp");
                    language = Language.Chinese_Sim;
                }
                break;
            case SystemLanguage.Korean:
                InitLocalizationDict("korean");
                language = Language.Korean;
                break;
            case SystemLanguage.Japanese:
                InitLocalizationDict("japanese");
                language = Language.Japanese;
                break;
            case SystemLanguage.French:
                InitLocalizationDict("french");
                language = Language.French;
                break;
            case SystemLanguage.German:
                InitLocalizationDict("german");
                language = Language.German;
                break;
            case SystemLanguage.Italian:
                InitLocalizationDict("italian");
                language = Language.Italian;
                break;
            case SystemLanguage.Portuguese:
                InitLocalizationDict("portguese");
                language = Language.Portguese;
                break;
            case SystemLanguage.Spanish:
                InitLocalizationDict("spanish");
                language = Language.Spanish;
                break;
            case SystemLanguage.Swedish:
                InitLocalizationDict("swedish");
                language = Language.Swedish;
                break;
            case SystemLanguage.Dutch:
                InitLocalizationDict("dutch");
                language = Language.Dutch;
                break;
            case SystemLanguage.Norwegian:
                InitLocalizationDict("norwegian");
                language = Language.Norwegian;
                break;
            case SystemLanguage.Danish:
                InitLocalizationDict("danish");
                language = Language.Danish;
                break;
            default:
                InitLocalizationDict("english");
                language = Language.English;
                break;
        }

        // Chinese and Japanese share the Chinese font, and Korean gets its own. Any other language
        // clears the flag, so it ends true only for these languages on SDK above 20.
        if (isNeedTempFont)
        {
            if (language == Language.Chinese_Sim || language == Language.Chinese_Trad || language == Language.Japanese)
            {
                tempFont = tempChineseFont;
            }
            else if (language == Language.Korean)
            {
                tempFont = tempKoreanFont;
            }
            else
            {
                tempFont = tempNormalFont;
                isNeedTempFont = false;
            }
        }
    }

    /// <summary> 
    /// """Init"""
    /// </summary> 
    ///<param name="language">the localization language, used as a filename prefix</param> 
    static void InitLocalizationDict(string language)
    {
        TextAsset localalization = Resources.Load<TextAsset>("Localization/" + language);
        string[] lines = localalization.text.Split('\n');
        localizationDict = new Dictionary<string, string>();
        foreach (string line in lines)
        {
            if (!line.Contains("=") || !line.Contains("\""))
                continue;
            string key = line;
            // The key is the text before '=', between its first two double quotes.
            key = key.Remove(key.IndexOf('='));
            key = key.Remove(0, key.IndexOf('"') + 1);
            key = key.Remove(key.IndexOf('"'));
            string value = line;
            // The value is taken from '=' onward, so quotes in the key cannot be mistaken for the
            // value's quotes.
            value = value.Remove(0, value.IndexOf('='));
            value = value.Remove(0, value.IndexOf('"') + 1);
            value = value.Remove(value.IndexOf('"'));
            // Turns the two-character sequence backslash-n into a real line break.
            value = value.Replace("\\n", "\n");
            localizationDict.Add(key, value);
        }
    }

    /// <summary> 
    /// """translate""" 
    /// </summary> 
    /// <param name="source">text that need to translate</param> 
    /// <returns>returns the source text if can not map, otherwise, returns the translated string</returns> 
    public static string Translate(string source)
    {

        // Lazy load, so calls made before Start still work, but they get Traditional Chinese until
        // Start reloads.
        if (localizationDict == null)
            InitLocalizationDict("chinese_trad");
        if (localizationDict.ContainsKey(source))
            return localizationDict[source].Trim();
        else
        {
            Debug.LogWarning("Cannot find localization key: " + source);
            return source;
        }
    }
}
