/*
 * Callback with a single parameterless notification about a crash in the previous session, bound
 * to per-platform proxy classes.
 */
namespace Muneris.CrashReport{
	[MunerisInterfaceAttribute(AndroidProxyClass = "muneris.unity.androidbridge.crashreport.CrashReportCallbackProxy", IosProxyClass = "MunerisUnityCrashReportCallbackProxy", UnityHandlerClass = "Muneris.CrashReport.CrashReportUnityMessageHandler")]
	public interface ICrashReportCallback : IMunerisCallback
	{
		void OnPreviousSessionCrash();
	}
}
