/*
 * Callback for a plus-one button: one method receives the loaded PlusOneButton, and another fires
 * on a click with no arguments.
 */
namespace Muneris.GooglePlus
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.googleplus.GooglePlusOneButtonCallbackProxy", IosProxyClass = "", UnityHandlerClass = "Muneris.GooglePlus.GooglePlusUnityMessageHandler")]
	public interface IGooglePlusOneButtonCallback : IMunerisCallback
	{
		void OnGooglePlusOneButtonLoad(PlusOneButton plusOneButton);
		void OnGooglePlusOneButtonClick();
	}
}
