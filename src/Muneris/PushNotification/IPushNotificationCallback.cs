/*
 * Callback for push registration results: Google registration, Google unregistration and Apple
 * registration each pass a registration id string and a registration exception of the matching
 * kind. It shares a Unity handler class with push messages.
 */
namespace Muneris.PushNotification
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.GooglePushNotificationCallbackProxy", IosProxyClass = "MunerisUnityPushNotificationCallbackProxy", UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler")]
	public interface IPushNotificationCallback : IMunerisCallback
	{
		void OnGooglePushRegister(string registrationId, GooglePushRegistrationException e);
		void OnGooglePushUnregister(string registrationId, GooglePushRegistrationException e);
		void OnApplePushRegister(string registrationId, ApplePushRegistrationException e);
	}
}
