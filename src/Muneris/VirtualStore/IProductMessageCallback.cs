/*
 * Callback that receives each ProductMessage. It shares its Unity handler class with the other
 * virtual store callbacks.
 */
namespace Muneris.VirtualStore{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.ProductMunerisMessageCallbackProxy", IosProxyClass = "MunerisUnityProductMessageCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IProductMessageCallback : IMunerisCallback
	{
		void OnProductMessageReceive(ProductMessage productMessage);
	}
}
