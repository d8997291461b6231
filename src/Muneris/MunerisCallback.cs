/*
 * Core callback contracts plus the handler interface, whose HandleMessage receives a
 * MunerisCallbackUnityMessage together with the IMunerisCallback it concerns. The access-denial,
 * opt-out-change and app-launch callbacks name the same Unity handler class. The untyped-message
 * and text-message callbacks share a different one. Each callback interface also names an Android
 * proxy class and an iOS proxy class.
 */
using Muneris.Membership;
using Muneris.BannerAd;
using Muneris.AppVersionCheck;

namespace Muneris
{
    public interface IMunerisCallbackUnityMessageHandler
    {
        void HandleMessage(MunerisCallbackUnityMessage munerisUnityMessage, IMunerisCallback munerisCallback);
    }

    [MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.core.app.UnauthorizedAccessCallbackProxy", IosProxyClass = "MunerisUnityUnauthorizedAccessCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
    public interface IUnauthorizedAccessCallback : IMunerisCallback
    {
        void OnAccessDeny();
    }

	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.core.message.UntypedMessageCallbackProxy", IosProxyClass = "MunerisUnityUntypedMessageCallbackProxy", UnityHandlerClass = "Muneris.MessageUnityMessageHandler")]
	public interface IUntypedMessagecallback : IMunerisCallback
	{
		void OnUntypedMessageReceive(Message message);
	}

	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.core.message.TextMessageCallbackProxy", IosProxyClass = "MunerisUnityTextMessageCallbackProxy", UnityHandlerClass = "Muneris.MessageUnityMessageHandler")]
	public interface ITextMessageCallback : IMunerisCallback
	{
		void OnTextMessageReceive(TextMessage textMessage);
	}

    [MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.core.optout.OptOutChangeCallbackProxy", IosProxyClass = "MunerisUnityOptOutChangeCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
    public interface IOptOutChangeCallback : IMunerisCallback
    {
        void OnOptOutChange();
    }

    [MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.core.app.AppLaunchCallbackProxy", IosProxyClass = "MunerisUnityAppLaunchCallbackProxy", UnityHandlerClass = "Muneris.AppUnityMessageHandler")]
    public interface IAppLaunchCallback : IMunerisCallback
    {
        /// <summary>
        /// Receives the last launch time as a long, the total launch count, and a flag named
        /// newDay.
        /// </summary>
        void OnAppLaunch(long lastLaunchTime, int totalLaunches, bool newDay);
    }



    /// <summary>
    /// Six message kinds: credits, text, untyped, and three instant kinds.
    /// </summary>
    public enum MessageType{
        Credits,
        Text,
        Untyped,
        PrivateInstant,
        RoomInstant,
        NotificationInstant
    }

}
