/*
 * Callback for a subscription check, delivering a list of product packages and a
 * VirtualStoreException. It goes through the shared virtual store Unity handler.
 */
using System.Collections.Generic;

namespace Muneris.VirtualStore{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.virtualstore.SubscriptionStatusCallbackProxy", IosProxyClass = "MunerisUnitySubscriptionStatusCallbackProxy", UnityHandlerClass = "Muneris.VirtualStore.VirtualStoreUnityMessageHandler")]
	public interface ISubscriptionStatusCallback : IMunerisCallback
	{
		void OnSubscriptionCheck(List<ProductPackage> productPackages, VirtualStoreException exception);
	}
}
