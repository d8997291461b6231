using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game scene's controller. The round's attempts are kept as Formula records, as the tutorial keeps
/// them; best results are kept in PlayerPrefs per mode and level.
/// </summary>
public class GameController : MonoBehaviour
{
	public static GameController instance;

	public StatisticPanel statisticPanel;

	public int score;
	public Mode currentMode;
	public Level currentLevel;
	public List<Formula> formulas = new List<Formula>();

	private bool isRoundRecorded;

	void Awake()
	{
		instance = this;
		currentMode = (Mode)PlayerPrefs.GetInt("PlayMode");
		currentLevel = (Level)PlayerPrefs.GetInt("PlayLevel");
	}

	public void ShowStatisticPanel()
	{
		int correct = 0;
		int longest = 0;
		foreach (Formula formula in formulas)
		{
			if (formula.isCorrect)
			{
				correct++;
				longest = Mathf.Max(longest, formula.sequences.Count);
			}
		}
		int accuracy = formulas.Count == 0 ? 0 : correct * 100 / formulas.Count;

		// Rush scores the seconds a round took, so its best result is the lowest.
		string key = currentMode.ToString() + currentLevel.ToString();
		if (!isRoundRecorded)
		{
			isRoundRecorded = true;
			PlayerPrefs.SetInt(key + "Rounds", PlayerPrefs.GetInt(key + "Rounds") + 1);
			int best = PlayerPrefs.GetInt(key + "BestResult");
			if (!PlayerPrefs.HasKey(key + "BestResult") || (currentMode == Mode.Rush ? score < best : score > best))
				PlayerPrefs.SetInt(key + "BestResult", score);
			PlayerPrefs.SetInt(key + "BestAccuracy", Mathf.Max(accuracy, PlayerPrefs.GetInt(key + "BestAccuracy")));
			PlayerPrefs.SetInt(key + "LongestSwipe", Mathf.Max(longest, PlayerPrefs.GetInt(key + "LongestSwipe")));
		}

		statisticPanel.gameObject.SetActive(true);
		statisticPanel.roundAccuracy = accuracy + "%";
		statisticPanel.roundLongest = longest.ToString();
		statisticPanel.roundResult = score.ToString();
		statisticPanel.totalRound = PlayerPrefs.GetInt(key + "Rounds").ToString();
		statisticPanel.highestScore = PlayerPrefs.GetInt(key + "BestResult").ToString();
		statisticPanel.highestAccuracy = PlayerPrefs.GetInt(key + "BestAccuracy") + "%";
		statisticPanel.longestSwipe = PlayerPrefs.GetInt(key + "LongestSwipe").ToString();
		statisticPanel.level = LocalizationController.Translate(currentLevel.ToString());
	}
}
