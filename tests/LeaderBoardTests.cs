/*
 * Builds a leader board by hand with a caption, three level labels, two record rows and three mode
 * buttons, then clicks modes and levels and checks what it shows. Local records are read from
 * PlayerPrefs keys built from the mode, the level and the record slot. The global board and the
 * GameCircle path both sign in before showing anything. Those steps are checked through the flags
 * and counters their service classes expose.
 */
using UnityEngine;
using Xunit;

public class LeaderBoardTests : SceneTest
{
	LeaderBoardController Build()
	{
		LeaderBoardController board = Add<LeaderBoardController>("LeaderBoard");
		board.captionLabel = Add<UILabel>("Caption", board);
		board.normalLabel = Add<UILabel>("Normal", board);
		board.hardLabel = Add<UILabel>("Hard", board);
		board.nightmareLabel = Add<UILabel>("Nightmare", board);
		board.levels = Panel("Levels");
		board.records = new[] { Add<UILabel>("Record1", board), Add<UILabel>("Record2", board) };
		string[] units = { "xNumbers", "xMoves", "xSeconds" };
		board.modeButtons = new ChooseMode[3];
		// Button i gets mode (Mode)i and units[i], so the unit order must match the Mode order.
		// The expected "5 Numbers" shows the level text "5 " joined to the unit with its leading x
		// dropped.
		for (int i = 0; i < 3; i++)
		{
			ChooseMode button = Add<ChooseMode>("Mode" + i, board);
			button.mode = (Mode)i;
			button.labelUnit = units[i];
			button.normalLabelText = "5 ";
			button.hardLabelText = "10 ";
			button.nightmareLabelText = "20 ";
			button.chosenMark = Panel("Chosen" + i);
			board.modeButtons[i] = button;
		}
		// One frame lets the board and buttons start before any label is read.
		Host.Frame(0);
		return board;
	}

	static ChooseLevel LevelButton(Level level)
	{
		ChooseLevel button = Add<ChooseLevel>(level.ToString());
		button.level = level;
		button.normalSprite = "btn_level";
		// The object starts on the pressed sprite name. The last check in the first test shows
		// that a click sets it back to `normalSprite`.
		button.gameObject.AddComponent<UISprite>().spriteName = "btn_level_pressed";
		return button;
	}

	[Fact]
	public void LocalRecordsFollowTheChosenModeAndLevel()
	{
		// Keys follow mode, level, "Record", slot. 42 in RushNormal slot 1 shows in row 1 as
		// 000042s, and 300 in SumHard slot 2 shows in row 2 as 000300pts. A row whose key was
		// never set stays empty.
		PlayerPrefs.SetInt("RushNormalRecord1", 42);
		PlayerPrefs.SetInt("SumHardRecord2", 300);
		LeaderBoardController board = Build();
		Assert.Equal("1 ............................ 000042s", board.records[0].text);
		Assert.Equal("", board.records[1].text);
		Assert.Equal("5 Numbers", board.captionLabel.text);

		// Choosing a mode moves the chosen mark, relabels the level buttons and opens the levels
		// panel. The caption changes only once a level is clicked.
		Click(board.modeButtons[1]);
		Assert.True(board.modeButtons[1].chosenMark.activeSelf);
		Assert.False(board.modeButtons[0].chosenMark.activeSelf);
		Assert.Equal("10 Moves", board.hardLabel.text);
		Assert.Equal("20 Moves", board.nightmareLabel.text);
		Assert.True(board.levels.activeSelf);

		ChooseLevel hard = LevelButton(Level.Hard);
		Click(hard);
		Assert.Equal("10 Moves", board.captionLabel.text);
		Assert.Equal("", board.records[0].text);
		Assert.Equal("2 ............................ 000300pts", board.records[1].text);
		Assert.False(board.levels.activeSelf);
		Assert.Equal("btn_level", hard.GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void TheGlobalBoardSignsInAndShowsTheChosenModeAndLevel()
	{
		LeaderBoardController board = Build();
		board.OnGlobalButtonPressed();
		Assert.True(PlayGameServices.signedIn);
		Assert.Equal("YOUR_LEADERBOARD_ID_RUSH_NORMAL", PlayGameServices.shownLeaderboard);
		Click(board.modeButtons[2]);
		Click(LevelButton(Level.Nightmare));
		// The leaderboard id follows the chosen mode and level. With no clicks it is Rush Normal.
		board.OnGlobalButtonPressed();
		Assert.Equal("YOUR_LEADERBOARD_ID_MULTIPLES_NIGHTMARE", PlayGameServices.shownLeaderboard);
	}

	[Fact]
	public void GameCircleStartsTheServiceThenSignsInThenShowsTheOverlay()
	{
		Add<GameCircleController>("GameCircle");
		Host.Frame(0);
		// The first call readies the service and signs in but shows no overlay.
		GameCircleController.ShowLeaderboard();
		Assert.True(AGSClient.serviceReady);
		Assert.True(AGSPlayerClient.signedIn);
		Assert.Equal(0, AGSLeaderboardsClient.overlaysShown);

		// After signing out, the next call signs in again without an overlay. Only a call made
		// while signed in shows the overlay.
		AGSPlayerClient.signedIn = false;
		GameCircleController.ShowLeaderboard();
		Assert.True(AGSPlayerClient.signedIn);
		Assert.Equal(0, AGSLeaderboardsClient.overlaysShown);
		GameCircleController.ShowLeaderboard();
		Assert.Equal(1, AGSLeaderboardsClient.overlaysShown);
	}
}
