// Stand-in for the Muneris SDK's Facebook module: the person signs in when asked, and a dialog is
// logged and kept instead of shown.
using System.Collections;
using UnityEngine;

namespace Muneris.Facebook
{
	public class Facebook
	{
		/// <summary>Stand-in only: whether the person is signed in, and whether a sign-in fails.</summary>
		public static bool loggedIn, loginFails;

		/// <summary>Stand-in only: the last dialog shown and its parameters.</summary>
		public static string shownDialog;
		public static Hashtable shownParameters;

		public static bool IsLoggedIn()
		{
			return loggedIn;
		}

		public static void LoginForRead()
		{
			loggedIn = !loginFails;
			Muneris.Answer<IFacebookSessionCallback>(c => c.OnFacebookLogin(loggedIn ? null : new FacebookSessionException()));
		}

		public static void ShowDialog(string dialog, Hashtable parameters, Hashtable cargo)
		{
			Debug.Log("Facebook " + dialog + ": " + parameters["description"]);
			shownDialog = dialog;
			shownParameters = parameters;
		}
	}
}
