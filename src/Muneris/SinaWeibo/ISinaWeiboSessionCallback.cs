/*
 * Callback for Sina Weibo login and logout, each passing a SinaWeiboSessionException. The
 * attribute binds it to Android and iOS proxies and a Unity handler.
 */
namespace Muneris.SinaWeibo
{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.sinaweibo.SinaWeiboSessionCallbackProxy", IosProxyClass = "MunerisUnitySinaWeiboSessionCallbackProxy", UnityHandlerClass = "Muneris.SinaWeibo.SinaWeiboUnityMessageHandler")]
	public interface ISinaWeiboSessionCallback : IMunerisCallback
	{
		void OnSinaWeiboLogin(SinaWeiboSessionException exception);
		void OnSinaWeiboLogout(SinaWeiboSessionException exception);
	}
}
