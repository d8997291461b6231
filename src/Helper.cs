using UnityEngine;

public class Helper
{
	/// <summary>
	/// The UI width in NGUI units for a UI 2048 units high.
	/// </summary>
	public static float screenWidth
	{
		get { return 2048f * Screen.width / Screen.height; }
	}

	/// <summary>
	/// The stretch against the 9:16 layout (1152 wide) the UI was drawn for.
	/// </summary>
	public static float stretchWidth
	{
		get { return screenWidth / 1152f; }
	}
}
