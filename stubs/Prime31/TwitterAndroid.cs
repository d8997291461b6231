// Stand-in for the Prime31 Twitter plug-in: the person signs in when asked, and a status is logged and
// kept instead of posted.
using System;
using UnityEngine;

public class TwitterAndroid
{
	/// <summary>Stand-in only: the consumer key given to init, whether the person is signed in, and the last status posted.</summary>
	public static string consumerKey;
	public static bool loggedIn;
	public static string postedStatus;

	public static void init(string consumerKey, string consumerSecret)
	{
		TwitterAndroid.consumerKey = consumerKey;
	}

	public static bool isLoggedIn()
	{
		return loggedIn;
	}

	public static void showLoginDialog()
	{
		loggedIn = true;
		TwitterManager.LoginSucceeded("player");
	}

	public static void postStatusUpdate(string status)
	{
		Debug.Log("Tweet: " + status);
		postedStatus = status;
	}
}

public class TwitterManager
{
	public static event Action<string> loginSucceededEvent;

	internal static void LoginSucceeded(string username)
	{
		if (loginSucceededEvent != null)
			loginSucceededEvent(username);
	}
}
