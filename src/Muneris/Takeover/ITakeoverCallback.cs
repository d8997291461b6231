/*
 * Callback for a takeover's lifecycle: request start, loaded, dismiss, failure with a
 * TakeoverException, and request end. Each method is given the TakeoverEvent it concerns.
 */
namespace Muneris.Takeover
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.takeover.TakeoverCallbackProxy", IosProxyClass = "MunerisUnityTakeoverCallbackProxy", UnityHandlerClass = "Muneris.Takeover.TakeoverUnityMessageHandler")]
	public interface ITakeoverCallback : IMunerisCallback
	{
		void OnTakeoverRequestStart(TakeoverEvent takeoverEvent);
		void OnTakeoverLoaded(TakeoverEvent takeoverEvent);
		void OnTakeoverDismiss(TakeoverEvent takeoverEvent);
		void OnTakeoverFail(TakeoverEvent takeoverEvent, TakeoverException exception);
		void OnTakeoveRequestEnd(TakeoverEvent takeoverEvent);
	}
}
