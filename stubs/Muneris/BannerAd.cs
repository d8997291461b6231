// Stand-in for the Muneris SDK's banner ads: a shown banner is logged and counted.
using UnityEngine;

namespace Muneris.BannerAd
{
	public class BannerAd
	{
		public static int shown;

		public static void Show(BannerSize size, BannerPosition position)
		{
			Debug.Log("Banner ad " + size + " at " + position);
			shown++;
		}
	}
}
