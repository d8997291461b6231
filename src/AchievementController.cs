using UnityEngine;

public class AchievementController : MonoBehaviour
{
	/// <summary>
	/// The achievements, named after the PPA events that GameData keeps.
	/// </summary>
	public enum Type
	{
		Complete1Roundof5Numbers,
		Complete1Roundof5Moves,
		Complete1Roundof30Seconds,
		PlaytoSecondDay,
		PlaytoThirdDay,
		PlaytoForthDay,
		Play3TimesADay,
	}
}
