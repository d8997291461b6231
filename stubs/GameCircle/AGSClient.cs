// Stand-in for the GameCircle plug-in: the service starts when asked, the player signs in when asked,
// and the leaderboards overlay is logged and counted instead of shown.
using System;
using UnityEngine;

public class AGSClient
{
	/// <summary>Stand-in only: whether the service has started.</summary>
	public static bool serviceReady;

	public static event Action ServiceReadyEvent;
	public static event Action<string> ServiceNotReadyEvent;

	public static bool IsServiceReady()
	{
		return serviceReady;
	}

	public static void Init(bool leaderboards, bool achievements, bool savedGames)
	{
		serviceReady = true;
		if (ServiceReadyEvent != null)
			ServiceReadyEvent();
	}

	public static void ShowSignInPage()
	{
		AGSPlayerClient.signedIn = true;
	}
}

public class AGSPlayerClient
{
	public static bool signedIn;

	public static bool IsSignedIn()
	{
		return signedIn;
	}
}

public class AGSLeaderboardsClient
{
	public static int overlaysShown;

	public static void ShowLeaderboardsOverlay()
	{
		Debug.Log("Leaderboards overlay");
		overlaysShown++;
	}
}
