/*
 * Callback for app state backup, restore and conflict results, each keyed by an owner string. The
 * attribute names the Android proxy, iOS proxy and Unity handler classes.
 */
namespace Muneris.AppState
{
    [MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.appstate.AppStateCallbackProxy", IosProxyClass = "MunerisUnityAppStateCallbackProxy", UnityHandlerClass = "Muneris.AppState.AppStateUnityMessageHandler")]
	public interface IAppStateCallback : IMunerisCallback
	{
		void OnAppStateBackup(string owner, AppStateBackupException exception);
		void OnAppStateRestore(string owner, AppStateRestoreException exception);
		void OnAppStateConflict(string owner, AppStateConflict appStateConflict);
	}
}
