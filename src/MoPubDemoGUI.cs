using System.Collections.Generic; //for Lists
using System.Linq;  //for Queries

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Button handlers for the ad test screen. Each one forwards to MoPubManager or directly to
/// MoPubAndroid, so these calls reach the Android plugin only.
/// </summary>
public class MoPubDemoGUI : MonoBehaviour
{
	public Text gdpr_Text;

	public MoPubDemoGUI ()
	{
	}

	public void CreateBanner ()
	{
		MoPubManager.CreateBanner ();
	}

	public void ShowBanner ()
	{
		MoPubManager.ShowBanner ();
	}

	public void HideBanner ()
	{
		MoPubManager.HideBanner ();
	}

	public void DestroyBanner ()
	{
		MoPubManager.DestroyBanner ();
	}
			
	public void Load_Interstitial(){
		// Both string arguments are passed empty, so the interstitial request carries no extra
		// values.
		MoPubAndroid.RequestInterstitialAd (MoPubManager.interstitial_MM, string.Empty, string.Empty);
	}

	public void Show_Interstitial(){
		MoPubAndroid.ShowInterstitialAd (MoPubManager.interstitial_MM);
	}

	public void Load_RewardedVideo(){	
		// See https://github.com/mopub/mopub-unity-demo/blob/dev/Assets/MoPubDemo/MoPubDemoGUI.cs
		// For more detailed examples
		if (IsLoaded_RewardedVideo ()) 
		{
			// A second request is never sent while a rewarded video is already loaded for this ID.
			return;
		}
		// Null means no mediation settings are sent with the request.
		List<MoPubBase.MediationSetting> mediationSettings = null;
		var keywords = "rewarded, video, mopub";
		string customerId = null;

		// Example coordinates: https://developers.google.com/maps/documentation/urls/ios-urLScheme
		double latitude = 37.7833; /* This is the latitude of San Francisco for example. */
		double longitude = 122.4167; /* Example longitude. */
		var customData = "customer101";


		MoPubAndroid.RequestRewardedVideo (MoPubManager.RewardedVideo_ID,
			mediationSettings, keywords, customerId, latitude, longitude, customData);
	}

	public void Show_RewardedVideo(){
		// Null is passed in place of a reward selection.
		MoPubAndroid.ShowRewardedVideo (MoPubManager.RewardedVideo_ID, null);
	}

	/// <summary>
	/// Checks whether a rewarded video is loaded.
	/// </summary>
	public bool IsLoaded_RewardedVideo ()
	{
		return MoPubAndroid.HasRewardedVideo (MoPubManager.RewardedVideo_ID);
	}

	/// <summary>
	/// Loads the GDPR dialog.
	/// </summary>
	public void LoadGDPR_Dialog ()
	{
		MoPubManager.LoadGDPR_Dialog ();
	}

	/// <summary>
	/// Shows the GDPR dialog.
	/// </summary>
	public void ShowGDPR_Dialog ()
	{
		MoPubManager.ShowGDPR_Dialog ();
	}
}
