/*
 * Product types (consumable, non-consumable or subscription) and the callback that returns query
 * results. Products and product packages each arrive as a list with a VirtualStoreException.
 */
using System.Collections.Generic;

namespace Muneris.VirtualStore
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription,
	}
}

namespace Muneris.VirtualStore{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.VirtualStoreCallbackProxy", IosProxyClass = "MunerisUnityVirtualStoreCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IVirtualStoreCallback : IMunerisCallback
	{
		void OnProductsQuery(List<Product> products, VirtualStoreException exception);
		void OnProductPackagesQuery(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
