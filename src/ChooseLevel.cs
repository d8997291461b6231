using UnityEngine;

/// <summary>
/// Holds which level this leaderboard button stands for; the value is set in the editor.
/// </summary>
public class ChooseLevel : MonoBehaviour {
	public Level level;
	public string normalSprite;

	void OnClick() {
		LeaderBoardController.instance.ChoseLevel(this);
	}

	public void OnRelease() {
		GetComponent<UISprite>().spriteName = normalSprite;
	}
}
