/*
 * Drives the leaderboard screen, which shows local top scores and opens online leaderboards. A
 * mode button fills in the level descriptions through RefreshLevelsDescription, and a level button
 * then calls ChoseLevel. ChoseLevel reloads the local records from PlayerPrefs, sets the caption
 * and picks the online leaderboard ID. OnGlobalButtonPressed later uses that stored ID. The
 * selected mode button is kept between the two clicks, so a level can only be chosen after a mode
 * has been picked.
 */
using UnityEngine;

public class LeaderBoardController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake is the one reachable statically.
    /// </summary>
    public static LeaderBoardController instance;

    public UILabel captionLabel;
    public UILabel normalLabel;
    public UILabel hardLabel;
    public UILabel nightmareLabel;
    public ChooseMode[] modeButtons;

    public GameObject levels;

    public UILabel[] records;

    public UISprite iconSprite;

    private ChooseMode currentModeButton;

    /// <summary>
    /// Width is scaled at Start by Helper.stretchWidth, while the height stays fixed.
    /// </summary>
    public int dimensionX = 1090;
    public int dimensionY = 107;

    /// <summary>
    /// Starts as the Rush/Normal ID at Start and is replaced on each ChoseLevel.
    /// </summary>
    string currentGlobalLeaderboard;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        foreach (UILabel record in records)
            record.SetDimensions((int)(dimensionX * Helper.stretchWidth), dimensionY);
        // The screen opens on Rush/Normal, so its records and caption are shown before any button
        // is pressed.
        UpdateRecord(Mode.Rush, Level.Normal);
        captionLabel.text = "5 " + LocalizationController.Translate("xNumbers");

        currentGlobalLeaderboard = GetGlobalLeaderboardID(Mode.Rush, Level.Normal);
    }

    public void RefreshLevelsDescription(ChooseMode modeButton)
    {
        // Exactly one button, the one that was pressed, ends up active, provided it is in
        // modeButtons.
        foreach (ChooseMode button in modeButtons)
        {
            if (button == modeButton)
                button.SetActive(true);
            else
                button.SetActive(false);
        }
        // Each label joins the button's raw text with the translated unit key.
        normalLabel.text = modeButton.normalLabelText + LocalizationController.Translate(modeButton.labelUnit);
        hardLabel.text = modeButton.hardLabelText + LocalizationController.Translate(modeButton.labelUnit);
        nightmareLabel.text = modeButton.nightmareLabelText + LocalizationController.Translate(modeButton.labelUnit);
        levels.SetActive(true);

        // ChoseLevel reads this field, so calling it before any mode is picked dereferences null.
        currentModeButton = modeButton;
    }


    public void ChoseLevel(ChooseLevel levelButton)
    {
        Level level = levelButton.level;
        // The leaderboard ID, the records and the caption all follow the same mode/level pair.
        currentGlobalLeaderboard = GetGlobalLeaderboardID(currentModeButton.mode, level);

        UpdateRecord(currentModeButton.mode, level);

        // A level outside these three leaves the previous caption in place.
        if (level == Level.Normal)
        {
            captionLabel.text = currentModeButton.normalLabelText + LocalizationController.Translate(currentModeButton.labelUnit);
        }
        else if (level == Level.Hard)
        {
            captionLabel.text = currentModeButton.hardLabelText + LocalizationController.Translate(currentModeButton.labelUnit);
        }
        else if (level == Level.Nightmare)
        {
            captionLabel.text = currentModeButton.nightmareLabelText + LocalizationController.Translate(currentModeButton.labelUnit);
        }
        // Hiding the level panel comes after the button release, which closes the selection.
        levelButton.OnRelease();
        levels.SetActive(false);
    }

    /// <summary>
    /// Fills each record label from PlayerPrefs keys built as mode + level + "Record" + rank, for
    /// example "RushNormalRecord1" for the top Rush/Normal score. A rank with no key gets an empty
    /// label, so stale text from another mode is cleared.
    /// </summary>
    public void UpdateRecord(Mode mode, Level level)
    {
        for (int i = 0; i < records.Length; i++)
        {
            if (PlayerPrefs.HasKey(mode.ToString() + level.ToString() + "Record" + (i + 1).ToString()))
            {
                string temp = StandardizeRecord((i + 1), PlayerPrefs.GetInt(mode.ToString() + level.ToString() + "Record" + (i + 1).ToString()));
                // Rush scores get "s", and Sum and Multiples get "pts". Any other mode gets no
                // unit.
                switch (mode)
                {
                    case Mode.Rush:
                        temp += "s";
                        break;
                    case Mode.Sum:
                    case Mode.Multiples:
                        temp += "pts";
                        break;
                    default:
                        break;
                }
                records[i].text = temp;
            }
            else
            {
                records[i].text = "";
            }
        }
    }

    /// <summary>
    /// Builds a fixed-width row. Id 3 with record 42 gives "3 ............................ 000042".
    /// Records above 999999 simply print more digits.
    /// </summary>
    string StandardizeRecord(int id, int record)
    {
        string result = id + " ............................ ";
        result += record.ToString("000000");
        return result;
    }

    public void OnGlobalButtonPressed()
    {
        Debug.Log("Open Leaderboard " + currentGlobalLeaderboard);
        // Authentication is started when signed out, and the leaderboard is requested right after
        // without waiting for it.
        if (!PlayGameServices.isSignedIn())
        {
            PlayGameServices.authenticate();
        }
        PlayGameServices.showLeaderboard(currentGlobalLeaderboard, GPGLeaderboardTimeScope.AllTime);
    }

    void SetCurrentGlobalLeaderboard(Mode mode, Level level)
    {
        switch (mode)
        {
            case Mode.Rush:
                if (level == Level.Normal)
                    currentGlobalLeaderboard = "limitednumbers5numbers";
                else if (level == Level.Hard)
                    currentGlobalLeaderboard = "limitednumbers10numbers";
                else if (level == Level.Nightmare)
                    currentGlobalLeaderboard = "limitednumbers20numbers";
                break;
            case Mode.Sum:
                if (level == Level.Normal)
                    currentGlobalLeaderboard = "limitedmoves5moves";
                else if (level == Level.Hard)
                    currentGlobalLeaderboard = "limitedmoves10moves";
                else if (level == Level.Nightmare)
                    currentGlobalLeaderboard = "limitedmoves20moves";
                break;
            case Mode.Multiples:
                if (level == Level.Normal)
                    currentGlobalLeaderboard = "limitedtime30seconds";
                else if (level == Level.Hard)
                    currentGlobalLeaderboard = "limitedtime60seconds";
                else if (level == Level.Nightmare)
                    currentGlobalLeaderboard = "limitedtime120seconds";
                break;
            default:
                currentGlobalLeaderboard = "limitednumbers5numbers";
                break;
        }
    }

    /// <summary>
    /// Maps mode and level to a leaderboard ID. A level not matched inside a known mode breaks out
    /// of the switch, and an unknown mode hits default, and both end up with the Rush/Normal ID.
    /// </summary>
    public static string GetGlobalLeaderboardID(Mode mode, Level level)
    {
        switch (mode)
        {
            case Mode.Rush:
                if (level == Level.Normal)
                    return "YOUR_LEADERBOARD_ID_RUSH_NORMAL";
                else if (level == Level.Hard)
                    return "YOUR_LEADERBOARD_ID_RUSH_HARD";
                else if (level == Level.Nightmare)
                    return "YOUR_LEADERBOARD_ID_RUSH_NIGHTMARE";
                break;
            case Mode.Sum:
                if (level == Level.Normal)
                    return "YOUR_LEADERBOARD_ID_SUM_NORMAL";
                else if (level == Level.Hard)
                    return "YOUR_LEADERBOARD_ID_SUM_HARD";
                else if (level == Level.Nightmare)
                    return "YOUR_LEADERBOARD_ID_SUM_NIGHTMARE";
                break;
            case Mode.Multiples:
                if (level == Level.Normal)
                    return "YOUR_LEADERBOARD_ID_MULTIPLES_NORMAL";
                else if (level == Level.Hard)
                    return "YOUR_LEADERBOARD_ID_MULTIPLES_HARD";
                else if (level == Level.Nightmare)
                    return "YOUR_LEADERBOARD_ID_MULTIPLES_NIGHTMARE";
                break;
            default:
                return GetGlobalLeaderboardID(Mode.Rush, Level.Normal);
        }
        return GetGlobalLeaderboardID(Mode.Rush, Level.Normal);
    }
}
