/*
 * Shared base for every test class, with parallel runs turned off for the assembly because the
 * static state it resets is shared by all tests. The constructor resets the host, culture, screen
 * size, API level, volume and every service flag or list the tests read. It then adds a
 * localization controller and runs one frame. `Add`, `Panel` and `Click` are the helpers the test
 * classes build scenes with.
 */
using System.Globalization;
using Muneris.VirtualStore;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, in English, with the stand-ins as a new device has them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		// 720x1280 is the size `ScreenFitTests` overwrites, and the first size it checks.
		Screen.width = 720;
		Screen.height = 1280;
		// 19 is below the 21 at which `LocalizationTests` expect the temporary font.
		AndroidJavaClass.apiLevel = 19;
		LocalizationController.isNeedTempFont = false;
		AudioListener.volume = 1;
		Application.openedURL = null;
		MunerisController.premiumPackagePrice = "$1.99";
		Muneris.Facebook.Facebook.loggedIn = Muneris.Facebook.Facebook.loginFails = false;
		Muneris.Facebook.Facebook.shownDialog = null;
		VirtualStore.packages.Clear();
		VirtualStore.owned.Clear();
		VirtualStore.answersPaid = false;
		Muneris.AppEvent.AppEvent.reported.Clear();
		Muneris.BannerAd.BannerAd.shown = 0;
		TwitterAndroid.loggedIn = false;
		TwitterAndroid.postedStatus = null;
		PlayGameServices.signedIn = false;
		PlayGameServices.shownLeaderboard = null;
		AGSClient.serviceReady = AGSPlayerClient.signedIn = false;
		AGSLeaderboardsClient.overlaysShown = 0;
		// Every test gets a started localization controller, so `Translate` works without further
		// set-up.
		Add<LocalizationController>("Localization");
		Host.Frame(0);
	}

	/// <summary>
	/// The object's name is what tests later pass to `Find`, so names under one parent must differ.
	/// </summary>
	protected static T Add<T>(string name, Component parent = null) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	protected static GameObject Panel(string name, bool active = false)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	protected static void Click(Component button)
	{
		// `SendMessage` reaches every component on the object that has an `OnClick`, not only the
		// one passed in.
		button.gameObject.SendMessage("OnClick");
	}
}
