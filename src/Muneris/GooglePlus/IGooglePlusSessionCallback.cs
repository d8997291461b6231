/*
 * Callback for Google Plus login and logout, each passing a GooglePlusSessionException. It uses
 * the same Unity handler class as the plus-one button callback.
 */
namespace Muneris.GooglePlus{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusSessionCallbackProxy", IosProxyClass = "MunerisUnityGooglePlusSessionCallbackProxy", UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler")]
	public interface IGooglePlusSessionCallback : IMunerisCallback
	{
		void OnGooglePlusLogin(GooglePlusSessionException exception);
		void OnGooglePlusLogout(GooglePlusSessionException exception);
	}
}
