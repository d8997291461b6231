using System.Collections;

namespace Muneris.Facebook
{
	public enum HttpMethod
	{
		GET,
		POST,
		DELETE,
	}


	/// <summary>
	/// Passes back the Graph response together with the caller's cargo; the exception reports
	/// whether the call failed.
	/// </summary>
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.facebook.FacebookApiCallbackProxy", IosProxyClass = "MunerisUnityFacebookApiCallbackProxy", UnityHandlerClass = "Muneris.Facebook.FacebookUnityMessageHandler")]
	public interface IFacebookApiCallback : IMunerisCallback
	{
		/// <summary>
		/// On the facebook api respond.
		/// </summary>
		/// <param name='graphObject'>
		/// Graph object.
		/// </param>
		/// <param name='cargo'>
		/// Cargo.
		/// </param>
		/// <param name='exception'>
		/// Exception.
		/// </param>
		void OnFacebookApiRespond(Hashtable graphObject, Hashtable cargo, FacebookApiException exception);
	}
}
