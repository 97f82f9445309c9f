// Stand-ins for the ad services AdmobAdds (AdMob interstitials), HeyzapAds and HZInterstitialAd
// (Heyzap): no ad network is reached; each request is only logged.
using UnityEngine;

public static class AdmobAdds
{
	public static void Load_Interstitial() { Debug.Log("ad: AdMob interstitial requested"); }
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) { Debug.Log("ad: Heyzap started for " + publisherId); }
}

public static class HZInterstitialAd
{
	public static void fetch(string tag) { Debug.Log("ad: Heyzap interstitial fetched " + tag); }
}
