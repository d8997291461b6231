using UnityEngine;

/// <summary>
/// Holds which game mode this leaderboard button stands for; the value is set in the editor.
/// </summary>
public class ChooseMode : MonoBehaviour {
	public Mode mode;
}
