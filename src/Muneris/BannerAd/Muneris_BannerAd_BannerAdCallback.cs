/*
 * Banner ad sizes and screen positions, plus the callback for a banner's lifecycle: init, load
 * with a response, dismiss, and fail with an exception. Each method receives the BannerAdEvent it
 * concerns, and the attribute names the Android, iOS and Unity handler classes.
 */
namespace Muneris.BannerAd{
	public enum BannerSize
	{
		Size160x600,
		Size300x250,
		Size320x50,
		Size640x100,
		Size728x90,
		Size768x90,
	}
	
	public enum BannerPosition
	{
		TOP_CENTER,

		BOTTOM_CENTER,
	}



	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.bannerad.BannerAdCallbackProxy", IosProxyClass = "MunerisUnityBannerAdCallbackProxy", UnityHandlerClass = "Muneris.BannerAd.BannerAdUnityMessageHandler")]
	public interface IBannerAdCallback : IMunerisCallback
	{
		void OnBannerAdInit(BannerAdEvent bannerAdEvent);
		void OnBannerAdLoad(BannerAdEvent bannerAdEvent, BannerAdResponse bannerAdResponse);
		void OnBannerAdDismiss(BannerAdEvent bannerAdEvent);
		void OnBannerAdFail(BannerAdEvent bannerAdEvent, BannerAdException e);
	}

}
