/*
 * Callback for purchase outcomes: a single package is purchased or deferred, and restore returns a
 * list of packages. Every method also passes a VirtualStoreException. It uses the shared virtual
 * store handler.
 */
using System.Collections.Generic;

namespace Muneris.VirtualStore{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.PurchaseStatusCallbackCallbackProxy", IosProxyClass = "MunerisUnityPurchaseStatusCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface IPurchaseStatusCallback : IMunerisCallback
	{
		void OnProductPackagePurchase(ProductPackage productPackage, VirtualStoreException exception);
		void OnProductPackageDefer(ProductPackage productPackage, VirtualStoreException exception);
		void OnProductPackageRestore(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
