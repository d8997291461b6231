/*
 * Callback that delivers a NewAppVersion object through OnNewVersionAvailable. The attribute names
 * the per-platform proxy classes and a Unity handler class.
 */
namespace Muneris.AppVersionCheck{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.appversioncheck.AppVersionCheckCallbackProxy", IosProxyClass = "MunerisUnityAppVersionCallbackProxy", UnityHandlerClass = "Muneris.AppVersionCheck.AppVersionCheckUnityMessageHandler")]
	public interface IAppVersionCheckCallback : IMunerisCallback
	{
		void OnNewVersionAvailable(NewAppVersion newAppVersion);
	}
}
