/*
 * Fills a statistics panel. Each write-only property localizes a fixed caption and passes it with
 * the value to SetLabelWithDots, which fills the gap with dots toward a target length. The level
 * property is written raw.
 */
using UnityEngine;

public class StatisticPanel : MonoBehaviour {
    public UILabel roundAccuracyLabel;

    public string roundAccuracy{
        set { SetLabelWithDots(roundAccuracyLabel, LocalizationController.Translate("Accuracy"), value); }
    }

    public UILabel roundLongestSwipeLabel;

    public string roundLongest
    {
        set { SetLabelWithDots(roundLongestSwipeLabel, LocalizationController.Translate("Longest Swipe"), value); }
    }

    public UILabel roundResultLabel;

    public string roundResult
    {
        set { SetLabelWithDots(roundResultLabel, LocalizationController.Translate("Result"), value); }
    }

    public UILabel totalRoundLabel;

    /// <summary>
    /// Target row length in characters. SetLabelWithDots lowers it to 15 for Chinese with the
    /// temporary font, and it stays lowered afterwards.
    /// </summary>
    public int labelTextLength = 25;

    public string totalRound
    {
        set { SetLabelWithDots(totalRoundLabel, LocalizationController.Translate("Number of Rounds"), value); }
    }

    public UILabel highestScoreLabel;

    public string highestScore
    {
        set { SetLabelWithDots(highestScoreLabel, LocalizationController.Translate("Best Record Statistics"), value); }
    }

    public UILabel highestAccuracyLabel;

    public string highestAccuracy
    {
        set { SetLabelWithDots(highestAccuracyLabel, LocalizationController.Translate("Highest Accuracy"), value); }
    }

    public UILabel longestSwipeLabel;

    public string longestSwipe
    {
        set { SetLabelWithDots(longestSwipeLabel, LocalizationController.Translate("Longest Swipe"), value); }
    }

    public UILabel levelLabel;

    public string level
    {
        set { levelLabel.text = value; }
    }

    void SetLabelWithDots(UILabel label, string prefix, string suffix)
    {
        string startWords = prefix + " ";
        if (LocalizationController.isChinese && LocalizationController.isNeedTempFont)
        {
            labelTextLength = 15;
        }
        // Dots fill twice the characters left after the caption and value, minus two. With length
        // 25, caption "Result" (6) and value "80%" (3), (25-6-3)*2 = 32 gives 30 dots. A gap of
        // one character or less gives no dots.
        int wordCount = (labelTextLength - prefix.Length - suffix.Length) *2;
        for (int i = 0; i < wordCount - 2; ++i )
        {
            startWords += ".";
        }
        startWords += " " + suffix;
        label.text = startWords;
    }
        
}
