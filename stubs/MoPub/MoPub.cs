// Stand-in for the MoPub ad SDK and its Android plugin, an ad service that is not rebuilt: no network
// and no ads. It keeps which ads are loaded and whether the banner exists and shows, and logs each call.
using System.Collections.Generic;
using UnityEngine;

public class MoPubBase
{
	public class MediationSetting { }
}

public static class MoPubAndroid
{
	static readonly HashSet<string> loaded = new HashSet<string>();

	/// <summary>
	/// Marks the unit loaded at once and ignores every argument but the id; the real SDK loads
	/// asynchronously and reports the result through events.
	/// </summary>
	public static void RequestInterstitialAd(string adUnitId, string keywords, string userDataKeywords) => Request(adUnitId);
	public static void ShowInterstitialAd(string adUnitId) => Show(adUnitId);
	public static void RequestRewardedVideo(string adUnitId, List<MoPubBase.MediationSetting> mediationSettings, string keywords,
		string customerId, double latitude, double longitude, string customData) => Request(adUnitId);
	public static void ShowRewardedVideo(string adUnitId, string customData) => Show(adUnitId);
	public static bool HasRewardedVideo(string adUnitId) => loaded.Contains(adUnitId);

	static void Request(string adUnitId)
	{
		loaded.Add(adUnitId);
		Debug.Log("MoPub: requested " + adUnitId);
	}

	static void Show(string adUnitId) =>
		Debug.Log(loaded.Remove(adUnitId) ? "MoPub: showing " + adUnitId : "MoPub: nothing to show for " + adUnitId);
}

public static class MoPubManager
{
	public static string interstitial_MM = "interstitial", RewardedVideo_ID = "rewarded-video";
	public static bool bannerCreated, bannerShown, gdprLoaded;

	public static void CreateBanner() { bannerCreated = bannerShown = true; Debug.Log("MoPub: banner created"); }
	public static void ShowBanner() { bannerShown = bannerCreated; Log(bannerCreated, "banner shown"); }
	public static void HideBanner() { bannerShown = false; Debug.Log("MoPub: banner hidden"); }
	public static void DestroyBanner() { bannerCreated = bannerShown = false; Debug.Log("MoPub: banner destroyed"); }
	public static void LoadGDPR_Dialog() { gdprLoaded = true; Debug.Log("MoPub: consent dialog loaded"); }
	public static void ShowGDPR_Dialog() { Log(gdprLoaded, "consent dialog shown"); gdprLoaded = false; }

	static void Log(bool ready, string what) => Debug.Log(ready ? "MoPub: " + what : "MoPub: nothing to show");
}
