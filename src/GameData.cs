/*
 * Persists settings, tutorial-seen flags, event flags, achievement-claimed flags and a challenge
 * counter in Unity's PlayerPrefs through static properties, and also defines a plain Formula data
 * class. Each bool is stored as the string "True" or "False" and read back with bool.Parse, the
 * colour tone is stored as its enum member name, and the challenge count is stored as a
 * PlayerPrefs int. Every getter first writes its default when the key is missing, so a read is
 * also a write and the key exists afterwards. Values are found only by their key strings, so
 * changing a key string leaves the value saved under the old key behind.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Data holder for one formula: a target, an equation string, a list of int sequences, an answer
/// string and a correctness flag. Nothing in the class computes or checks these values.
/// </summary>
public class Formula
{
    public string target;
    public string equation;
    public List<int> sequences;
    public string answer;
    public bool   isCorrect;

    /// <summary>
    /// Starts every field in a usable state, with empty strings rather than null and an empty list,
    /// so callers can append to sequences or concatenate the strings without null checks. isCorrect
    /// starts false.
    /// </summary>
    public Formula()
    {
        target = equation = answer = string.Empty;
        sequences = new List<int>();
        isCorrect = false;
    }
}

/// <summary>
/// Has no instance state. Every member is static and reads or writes PlayerPrefs directly, so
/// creating an instance changes nothing.
/// </summary>
public class GameData
{
    public GameData() { }

    /// <summary>
    /// Saved under the key Premium rather than the property name, and reads as false until
    /// something sets it.
    /// </summary>
    public static bool isPremium
    {
        set 
        {
            // bool.ToString yields "True" or "False", which is the same text the getter's default
            // writes and bool.Parse reads back.
            PlayerPrefs.SetString("Premium", value.ToString());
        }
        get
        {
            // The default is written rather than just returned, so even a plain read creates the
            // key and HasKey reports it as present afterwards.
            if (!PlayerPrefs.HasKey("Premium"))
                PlayerPrefs.SetString("Premium", "False");

            // bool.Parse accepts "True" or "False" in any letter case and throws FormatException
            // for any other stored text.
            return bool.Parse(PlayerPrefs.GetString("Premium"));

        }
    }

    /// <summary>
    /// Unlike isPremium, this flag defaults to true, so a device with no saved value reads as a
    /// first run until the flag is set false.
    /// </summary>
    public static bool isFirstTime
    {
        set
        {
            PlayerPrefs.SetString("isFirstTime", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isFirstTime"))
                PlayerPrefs.SetString("isFirstTime", "True");

            return bool.Parse(PlayerPrefs.GetString("isFirstTime"));
        }
    }

    /// <summary>
    /// Facebook, Assist and Sound all follow the same pattern, and each defaults to true when its
    /// key is absent.
    /// </summary>
    public static bool isFacebook
    {
        set
        {
            PlayerPrefs.SetString("Facebook", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("Facebook"))
                PlayerPrefs.SetString("Facebook", "True");

            return bool.Parse(PlayerPrefs.GetString("Facebook"));
        }
    }

    public static bool isAssist
    {
        set
        {
            PlayerPrefs.SetString("Assist", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("Assist"))
                PlayerPrefs.SetString("Assist", "True");

            return bool.Parse(PlayerPrefs.GetString("Assist"));
        }
    }

    public static bool isSound
    {
        set
        {
            PlayerPrefs.SetString("Sound", value.ToString());
        }
        get
        {
            if(!PlayerPrefs.HasKey("Sound"))
                PlayerPrefs.SetString("Sound", "True");

            return bool.Parse(PlayerPrefs.GetString("Sound"));
        }
    }

    /// <summary>
    /// Stored as the enum member's name, so setting ColorTone.Blue writes "Blue". Blue is also the
    /// default.
    /// </summary>
    public static ColorToneController.ColorTone colorTone
    {
        set
        {
            PlayerPrefs.SetString("ColorTone", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("ColorTone"))
                PlayerPrefs.SetString("ColorTone", ColorToneController.ColorTone.Blue.ToString());

            // Enum.Parse maps the stored name back to a member and throws ArgumentException if the
            // text matches no member, for example after a member is renamed. The cast is needed
            // because Enum.Parse returns object.
            return (ColorToneController.ColorTone)System.Enum.Parse(typeof(ColorToneController.ColorTone), PlayerPrefs.GetString("ColorTone"));
        }
    }

    /// <summary>
    /// The three tutorial flags default to false. TutorialController sets each one true as soon as
    /// the matching tutorial is shown, before the reader reaches its last page.
    /// </summary>
    public static bool isReadRushTutor
    {
        set
        {
            PlayerPrefs.SetString("RushTutor", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("RushTutor"))
                PlayerPrefs.SetString("RushTutor", "False");

            return bool.Parse(PlayerPrefs.GetString("RushTutor"));
        }
    }

    public static bool isReadSumTutor
    {
        set
        {
            PlayerPrefs.SetString("SumTutor", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("SumTutor"))
                PlayerPrefs.SetString("SumTutor", "False");

            return bool.Parse(PlayerPrefs.GetString("SumTutor"));
        }
    }

    public static bool isReadMultipleTutor
    {
        set
        {
            PlayerPrefs.SetString("MultipleTutor", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("MultipleTutor"))
                PlayerPrefs.SetString("MultipleTutor", "False");

            return bool.Parse(PlayerPrefs.GetString("MultipleTutor"));
        }
    }

    public static bool isSettingPage
    {
        set
        {
            PlayerPrefs.SetString("IsSettingPage", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("IsSettingPage"))
                PlayerPrefs.SetString("IsSettingPage", "False");

            return bool.Parse(PlayerPrefs.GetString("IsSettingPage"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그
     **/
    public static bool isPPA_Complete1Roundof5Numbers
    {
        // As with every isPPA_ flag, the key text equals the property name and the value defaults
        // to false.
        set
        {
            PlayerPrefs.SetString("isPPA_Complete1Roundof5Numbers", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_Complete1Roundof5Numbers"))
                PlayerPrefs.SetString("isPPA_Complete1Roundof5Numbers", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_Complete1Roundof5Numbers"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그
     **/
    public static bool isPPA_Complete1Roundof5Moves
    {
        set
        {
            PlayerPrefs.SetString("isPPA_Complete1Roundof5Moves", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_Complete1Roundof5Moves"))
                PlayerPrefs.SetString("isPPA_Complete1Roundof5Moves", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_Complete1Roundof5Moves"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그 -> 30초 Master 도전하기
     **/
    public static bool isPPA_Complete1Roundof30Seconds
    {
        set
        {
            PlayerPrefs.SetString("isPPA_Complete1Roundof30Seconds", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_Complete1Roundof30Seconds"))
                PlayerPrefs.SetString("isPPA_Complete1Roundof30Seconds", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_Complete1Roundof30Seconds"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그 -> 2일 연속 플레이
     **/
    public static bool isPPA_PlaytoSecondDay
    {
        // PlaytoSecondDay, PlaytoThirdDay and PlaytoForthDay are independent keys, and nothing in
        // this class links them or enforces an order between them.
        set
        {
            PlayerPrefs.SetString("isPPA_PlaytoSecondDay", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_PlaytoSecondDay"))
                PlayerPrefs.SetString("isPPA_PlaytoSecondDay", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_PlaytoSecondDay"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그 -> 3일 연속 플레이
     **/
    public static bool isPPA_PlaytoThirdDay
    {
        set
        {
            PlayerPrefs.SetString("isPPA_PlaytoThirdDay", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_PlaytoThirdDay"))
                PlayerPrefs.SetString("isPPA_PlaytoThirdDay", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_PlaytoThirdDay"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그 -> 4일 연속 플레이
     **/
    public static bool isPPA_PlaytoForthDay
    {
        set
        {
            PlayerPrefs.SetString("isPPA_PlaytoForthDay", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_PlaytoForthDay"))
                PlayerPrefs.SetString("isPPA_PlaytoForthDay", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_PlaytoForthDay"));
        }
    }

    /**
     * @description		PPA 에서 보내는 이벤트 플래그
     **/
    public static bool isPPA_Play3TimesADay
    {
        set
        {
            PlayerPrefs.SetString("isPPA_Play3TimesADay", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isPPA_Play3TimesADay"))
                PlayerPrefs.SetString("isPPA_Play3TimesADay", "False");

            return bool.Parse(PlayerPrefs.GetString("isPPA_Play3TimesADay"));
        }
    }

    /**
     * @description		업적 보상을 받으면 True 로 변경 됨, 중복 획득을 막기 위해 사용
     * @param           업적 이름을 Type으로 넘김
     **/
    public static bool IsAchievementCompleted(AchievementController.Type achievement)
    {
        // The key is "isAchievement_" followed by the enum member's name, so each Type member has
        // its own flag. A renamed member reads as not completed under its new name.
        string acieveName = "isAchievement_" + achievement.ToString();

        // A missing key is stored as "False" first, so merely querying an achievement creates its
        // entry.
        if(!PlayerPrefs.HasKey(acieveName))
            PlayerPrefs.SetString(acieveName, "False");

        return bool.Parse(PlayerPrefs.GetString(acieveName));
    }

    /**
     * @description		업적 보상을 하기 전에 True 로 변경, 중복 획득 방지용
     * @param           업적 이름을 Type으로 넘김
     **/
    public static void SetAchievementCompleted(AchievementController.Type achievement)
    {
        string acieveName = "isAchievement_" + achievement.ToString();
        // Always writes "True", and no member of this class writes it back to false, so once
        // marked, IsAchievementCompleted keeps returning true for that achievement.
        PlayerPrefs.SetString(acieveName, "True");
    }

    /**
    * @description		챌린지 매치를 완료한 횟수
    **/
    public static int completedChallengeMatch
    {
        // Stored with PlayerPrefs.SetInt, unlike the string-backed flags. An increment such as
        // completedChallengeMatch++ reads through the getter and then writes through the setter,
        // which makes two PlayerPrefs calls.
        set
        {
            PlayerPrefs.SetInt("completedChallengeMatch", value);
        }
        get
        {
            // An absent key is seeded with 0, so the first read returns 0.
            if (!PlayerPrefs.HasKey("completedChallengeMatch"))
                PlayerPrefs.SetInt("completedChallengeMatch", 0);            

            return PlayerPrefs.GetInt("completedChallengeMatch");
        }
    }

    /**
     * @description		챌린지매치 모션러쉬를 통한 평점주기 완료시 켜짐.
     **/
    public static bool IsOpenedChallengeRateUs
    {
        set
        {
            // The key starts with a lowercase i while the property starts with an uppercase I.
            // Only the key text has to stay stable to keep saved values.
            PlayerPrefs.SetString("isOpenedChallengeRateUs", value.ToString());
        }
        get
        {
            // false.ToString() writes "False", the same text the other flag getters in this class
            // write as their default.
            if (!PlayerPrefs.HasKey("isOpenedChallengeRateUs"))
                PlayerPrefs.SetString("isOpenedChallengeRateUs", false.ToString());

            return bool.Parse(PlayerPrefs.GetString("isOpenedChallengeRateUs"));
        }
    }

    /// <summary>
    /// A separate flag from IsOpenedChallengeRateUs, saved under its own key isOpenedRoundRateUs
    /// and defaulting to false.
    /// </summary>
    public static bool IsOpenedRoundRateUs
    {
        set
        {
            PlayerPrefs.SetString("isOpenedRoundRateUs", value.ToString());
        }
        get
        {
            if (!PlayerPrefs.HasKey("isOpenedRoundRateUs"))
                PlayerPrefs.SetString("isOpenedRoundRateUs", false.ToString());

            return bool.Parse(PlayerPrefs.GetString("isOpenedRoundRateUs"));
        }
    }
}
