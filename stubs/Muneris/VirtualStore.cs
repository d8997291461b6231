// Stand-in for the Muneris SDK's store: it answers unpaid (a purchase fails, a restore finds nothing)
// unless a test's own call sets answersPaid.
using System.Collections.Generic;

namespace Muneris.VirtualStore
{
	public class ProductPackage
	{
		public string packageId;
		public string price;
	}

	public class VirtualStore
	{
		/// <summary>Stand-in only: the packages the store serves, whether it answers paid, and what was bought.</summary>
		public static List<ProductPackage> packages = new List<ProductPackage>();
		public static bool answersPaid;
		public static readonly List<ProductPackage> owned = new List<ProductPackage>();

		public static void QueryProductPackages()
		{
			VirtualStoreException exception = packages.Count == 0 ? new VirtualStoreException() : null;
			Muneris.Answer<IVirtualStoreCallback>(c => c.OnProductPackagesQuery(exception == null ? packages : null, exception));
		}

		public static void Purchase(string packageId)
		{
			ProductPackage package = new ProductPackage { packageId = packageId };
			if (answersPaid)
				owned.Add(package);
			Muneris.Answer<IPurchaseStatusCallback>(c => c.OnProductPackagePurchase(package, answersPaid ? null : new VirtualStoreException()));
		}

		/// <summary>Answers the packages bought so far.</summary>
		public static void Restore()
		{
			Muneris.Answer<IPurchaseStatusCallback>(c => c.OnProductPackageRestore(new List<ProductPackage>(owned), null));
		}
	}
}
