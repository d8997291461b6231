/*
 * Marks one mode entry: SetActive shows or hides its chosen mark, and a click hands this component
 * to the leaderboard controller.
 */
using UnityEngine;

public class ChooseMode : MonoBehaviour {
	public Mode mode;
	public string normalLabelText;
	public string hardLabelText;
	public string nightmareLabelText;
	public string labelUnit;
	public GameObject chosenMark;

	public void SetActive(bool isChosen) {
		chosenMark.SetActive(isChosen);
	}

	void OnClick() {
		LeaderBoardController.instance.RefreshLevelsDescription(this);
	}
}
