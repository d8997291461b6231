using UnityEngine;

/// <summary>
/// Holds which game mode this leaderboard button stands for; the value is set in the editor.
/// </summary>
public class LeaderBoardModeButton : MonoBehaviour {
	public Mode mode;
}
