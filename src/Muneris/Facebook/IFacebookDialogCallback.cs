/*
 * Callback for a dialog result: it delivers the response table, a cargo table and a
 * FacebookDialogException, and is bound to the platform proxy classes.
 */
using System.Collections;

namespace Muneris.Facebook{

	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookDialogCallbackProxy", IosProxyClass = "MunerisUnityFacebookDialogCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookDialogCallback : IMunerisCallback
	{
		void OnFacebookDialogRespond(Hashtable response, Hashtable cargo, FacebookDialogException exception);
	}
}
