/*
 * Callback for login and logout on a Facebook session, each passing a FacebookSessionException. It
 * uses the same Unity handler class as the dialog callback.
 */
namespace Muneris.Facebook
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookSessionCallbackProxy", IosProxyClass = "MunerisUnityFacebookSessionCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookSessionCallback : IMunerisCallback
	{
		void OnFacebookLogin(FacebookSessionException exception);
		void OnFacebookLogout(FacebookSessionException exception);
	}
}
