// Stand-in for the AdMob ad plugin: no ad service is reached; it only reports the banner's state.
public static class AdMobPlugin
{
	public static void ShowBannerView() => UnityEngine.Engine.Report("banner shown");
	public static void HideBannerView() => UnityEngine.Engine.Report("banner hidden");
}
