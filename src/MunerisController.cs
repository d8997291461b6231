/*
 * Connects the game to the Muneris SDK. Awake registers this object for store answers and then
 * asks for the product packages; OnDestroy unregisters it. The static methods pass events, banner
 * ads, purchases and restores on to the SDK. The callbacks set GameData.isPremium and the premium
 * price.
 */
using UnityEngine;
using System.Collections.Generic;
using Muneris;
using Muneris.BannerAd;
using Muneris.VirtualStore;

/// <summary>
/// The game's link to the Muneris SDK: app events, banner ads and the store. It registers itself for
/// the store's answers while it is in the scene.
/// </summary>
public class MunerisController : MonoBehaviour, IPurchaseStatusCallback, IVirtualStoreCallback
{
	/// <summary>
	/// This price is shown until a package query returns premiumpack1 with its own price.
	/// </summary>
	public static string premiumPackagePrice = "$1.99";

	void Awake()
	{
		// Registering comes before the query so that an answer given during the query call still
		// reaches this object.
		Muneris.Muneris.AddCallback(this, new string[0]);
		Muneris.VirtualStore.VirtualStore.QueryProductPackages();
	}

	void OnDestroy()
	{
		Muneris.Muneris.RemoveCallback(this, new string[0]);
	}

	public static void ReportEvent(string eventName)
	{
		Muneris.AppEvent.AppEvent.Report(eventName);
	}

	public static void ShowBannerAd()
	{
		Muneris.BannerAd.BannerAd.Show(BannerSize.Size320x50, BannerPosition.BOTTOM_CENTER);
	}

	public static void Purchase(string packageId)
	{
		Muneris.VirtualStore.VirtualStore.Purchase(packageId);
	}

	public static void Restore()
	{
		Muneris.VirtualStore.VirtualStore.Restore();
	}

	public void OnProductPackagePurchase(ProductPackage productPackage, VirtualStoreException exception)
	{
		// Any purchase that succeeds sets premium; the package id is not checked here.
		if (exception == null)
			GameData.isPremium = true;
	}

	public void OnProductPackageDefer(ProductPackage productPackage, VirtualStoreException exception)
	{
	}

	public void OnProductPackageRestore(List<ProductPackage> productPackages, VirtualStoreException exception)
	{
		// A failed restore leaves isPremium as it was; nothing here clears it.
		if (exception != null)
			return;
		foreach (ProductPackage package in productPackages)
			if (package.packageId == "premiumpack1")
				GameData.isPremium = true;
	}

	public void OnProductsQuery(List<Product> products, VirtualStoreException exception)
	{
	}

	public void OnProductPackagesQuery(List<ProductPackage> productPackages, VirtualStoreException exception)
	{
		if (exception != null)
			return;
		// If the answer has no premiumpack1, the price keeps its earlier value.
		foreach (ProductPackage package in productPackages)
			if (package.packageId == "premiumpack1")
				premiumPackagePrice = package.price;
	}
}
