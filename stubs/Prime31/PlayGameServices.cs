// Stand-in for the Prime31 Play Games plug-in: the player signs in when asked, and a leaderboard is
// logged and kept instead of shown.
using UnityEngine;

public enum GPGLeaderboardTimeScope
{
	AllTime,
}

public class PlayGameServices
{
	/// <summary>Stand-in only: whether the player is signed in, and the last leaderboard shown.</summary>
	public static bool signedIn;
	public static string shownLeaderboard;

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void authenticate()
	{
		signedIn = true;
	}

	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope)
	{
		Debug.Log("Leaderboard " + leaderboardId);
		shownLeaderboard = leaderboardId;
	}
}
