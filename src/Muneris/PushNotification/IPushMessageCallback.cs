/*
 * Callback that receives each PushMessage. It shares its Unity handler class with the push
 * registration callback.
 */
namespace Muneris.PushNotification
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.pushnotification.PushMessageCallbackProxy", IosProxyClass = "MunerisUnityPushMessageCallbackProxy", UnityHandlerClass = "Muneris.PushNotification.PushNotificationUnityMessageHandler")]
	public interface IPushMessageCallback : IMunerisCallback
	{
		void OnPushMessageReceive(PushMessage pushMessage);
	}

}
