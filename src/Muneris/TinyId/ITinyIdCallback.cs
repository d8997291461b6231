using System;
namespace Muneris.TinyId{

	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.tinyid.TinyIdCallbackProxy", IosProxyClass = "MunerisUnityTinyIdCallbackProxy", UnityHandlerClass = "Muneris.TinyId.TinyIdUnityMessageHandler")]
	public interface ITinyIdCallback : IMunerisCallback
	{
		/// <summary>
		/// Creating and finding an id each report failure through the exception argument.
		/// </summary>
		void OnTinyIdCreate(string tinyId, TinyIdException exception);

		/// <summary>
		/// On the tiny identifier find.
		/// </summary>
		/// <param name='tinyId'>
		/// Tiny id.
		/// </param>
		/// <param name='exception'>
		/// Exception.
		/// </param>
		void OnTinyIdFind(string tinyId, TinyIdException exception);
	}
}
