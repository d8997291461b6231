using System.Collections;

namespace Muneris.AppEvent
{
	/// <summary>
	/// Handles events raised by the SDK; the arguments come as an untyped Hashtable.
	/// </summary>
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.appevent.AppEventCallbackProxy", IosProxyClass = "MunerisUnityAppEventCallbackProxy", UnityHandlerClass = "Muneris.AppEvent.AppEventUnityMessageHandler")]
	public interface IAppEventCallback : IMunerisCallback
	{
		/// <summary>
		/// On the event.
		/// </summary>
		/// <param name='eventName'>
		/// Event name.
		/// </param>
		/// <param name='args'>
		/// Arguments.
		/// </param>
		void OnEvent(string eventName, Hashtable args);
	}

}
