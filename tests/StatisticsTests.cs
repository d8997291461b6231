/*
 * Builds a hidden statistics panel, which other test classes reuse, and fills rounds with
 * formulas. The checks cover round accuracy and longest swipe, counting each round only once, the
 * kept best values per mode and the dot padding of each label. Rounds share one panel, so the
 * second round's checks see the first round's totals.
 */
using UnityEngine;
using Xunit;

public class StatisticsTests : SceneTest
{
	internal static StatisticPanel BuildPanel()
	{
		StatisticPanel panel = Add<StatisticPanel>("Statistics");
		panel.roundAccuracyLabel = Add<UILabel>("RoundAccuracy", panel);
		panel.roundLongestSwipeLabel = Add<UILabel>("RoundLongestSwipe", panel);
		panel.roundResultLabel = Add<UILabel>("RoundResult", panel);
		panel.totalRoundLabel = Add<UILabel>("TotalRound", panel);
		panel.highestScoreLabel = Add<UILabel>("HighestScore", panel);
		panel.highestAccuracyLabel = Add<UILabel>("HighestAccuracy", panel);
		panel.longestSwipeLabel = Add<UILabel>("LongestSwipe", panel);
		panel.levelLabel = Add<UILabel>("Level", panel);
		panel.gameObject.SetActive(false);
		return panel;
	}

	/// <summary>
	/// One incorrect formula is added, then one correct formula per length with that many entries.
	/// Lengths 3, 5, 2 make 4 formulas, 3 of them correct: 75%, longest 5.
	/// </summary>
	static GameController Round(StatisticPanel panel, int score, params int[] correctLengths)
	{
		GameController game = Add<GameController>("Game");
		game.statisticPanel = panel;
		Host.Frame(0);
		game.score = score;
		game.formulas.Add(new Formula());
		foreach (int length in correctLengths)
		{
			Formula formula = new Formula { isCorrect = true };
			for (int i = 0; i < length; i++)
				formula.sequences.Add(1);
			game.formulas.Add(formula);
		}
		return game;
	}

	[Theory]
	[InlineData(Mode.Rush, "40")]
	[InlineData(Mode.Sum, "55")]
	public void EachRoundIsCountedOnceAndTheBestResultIsKept(Mode mode, string best)
	{
		PlayerPrefs.SetInt("PlayMode", (int)mode);
		PlayerPrefs.SetInt("PlayLevel", (int)Level.Hard);
		StatisticPanel panel = BuildPanel();
		GameController first = Round(panel, 40, 3, 5, 2);
		first.ShowStatisticPanel();
		// A second call for the same round must not count it again, so the total stays at 1.
		first.ShowStatisticPanel();
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal("Accuracy " + new string('.', 26) + " 75%", panel.roundAccuracyLabel.text);
		Assert.Equal("Longest Swipe " + new string('.', 20) + " 5", panel.roundLongestSwipeLabel.text);
		Assert.EndsWith(". 40", panel.roundResultLabel.text);
		Assert.EndsWith(". 1", panel.totalRoundLabel.text);
		Assert.Equal("Hard", panel.levelLabel.text);

		// This round has 1 of 2 formulas correct, 50%, so the best accuracy stays 75%. The longest
		// swipe becomes 7. The best score kept is 40 in Rush and 55 in Sum.
		Round(panel, 55, 7).ShowStatisticPanel();
		Assert.EndsWith(". 2", panel.totalRoundLabel.text);
		Assert.EndsWith(". " + best, panel.highestScoreLabel.text);
		Assert.EndsWith(". 75%", panel.highestAccuracyLabel.text);
		Assert.EndsWith(". 7", panel.longestSwipeLabel.text);
	}

	[Fact]
	public void ChineseWithTheTemporaryFontHasAShorterBudget()
	{
		StatisticPanel panel = BuildPanel();
		// Traditional Chinese with the temporary font pads Result with 12 dots.
		LocalizationController.language = LocalizationController.Language.Chinese_Trad;
		LocalizationController.isNeedTempFont = true;
		panel.roundResult = "12";
		Assert.Equal("Result " + new string('.', 12) + " 12", panel.roundResultLabel.text);
	}
}
