/*
 * Routes ad requests from gameplay to Unity Ads or an AdMob component through static methods, so
 * callers need no reference to the object. The first AdsManager to run Start becomes the
 * persisting instance, caches its AdMob component and initializes Unity Ads with unityAdID, and
 * later copies destroy themselves. ShowAd prefers a ready Unity ad and falls back to the AdMob
 * interstitial, while ShowUnityRewardVideo reports its outcome through the "RewardAd" PlayerPrefs
 * key.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
	// Inspector Variable
	[Tooltip("Admob.")] public string admobInterstitialID;
	[Tooltip("Admob.")] public string admobBannerID;
	[Tooltip("Banner Placement Setting.")] public BannerStyle bannerStyle;
	[Tooltip("Banner Placement Setting.")] public BannerPosition bannerPosition = BannerPosition.LowerCenter;
	[Tooltip("Unity")] public string unityAdID;
	[Tooltip("Vungle App ID")] public string vungleAppID;

	static BannerStyle admobBannerStyle;
	static BannerPosition admobBannerPosition;
	static bool admobAdLoaded;

	/// <summary>
	/// Set only in the first instance's Start, so static callers such as ShowAd depend on that
	/// Start having run.
	/// </summary>
	public static AdMob adMob;

	private void Start()
	{  
		if (instance == null) {
			instance = this;
			adMob = GetComponent<AdMob>();
			DontDestroyOnLoad(gameObject);
			Advertisement.Initialize (unityAdID, false);
		} else {
			Destroy (gameObject);
				return;
		}
	}

	static Action<ShowResult> ar;

	// Cross Platform Method [ UnityAds, Admob, Chartboost, Vungle ]

	// Unity
	public static void ShowUnityAd()
	{ 
		// The isShowing check makes a call while an ad is on screen do nothing.
		if (Advertisement.IsReady() && !Advertisement.isShowing)
		{ 
			Advertisement.Show();
		}
	}

	// Admob
    public static void ShowAdmobInterstitial()
    {
       adMob.show();
    }


	public static void ShowAdmobBanner()
    {
      
    }


	public static void DestroyAdmobBanner()
	{
       
    }

	// Chartboost
	public static void ShowChartboostInterstitial()
	{
	}

	public static void ShowChartboostRewardVideo()
	{
	}

	// Vungle
	public static void ShowVungleAd()
	{

	}

	// If Available, display the Unity ad. Else, show the Admob ad.
	public static void ShowAd()
	{
		// When no Unity ad is ready, or one is already showing, the AdMob interstitial is used
		// instead.
		if (Advertisement.IsReady() && !Advertisement.isShowing)
		{
			Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial();
		}
	}

	void OnInterstisialsLoaded() { admobAdLoaded = true; }
	void OnInterstisialsOpen() {admobAdLoaded = false; }

	// Display Any Rewarded Video
	public static void ShowRewardAd()
	{
		ShowUnityRewardVideo();
	}

	// Unity rewarded video
	public static bool ShowUnityRewardVideo()
	{
		if (Advertisement.IsReady())
		{
			// Returns true as soon as the show is requested, before the result is known. The
			// resultCallback later stores 1 under "RewardAd" only on Finished and leaves the key
			// unchanged for Skipped or Failed.
			Advertisement.Show("rewardedVideo", new ShowOptions
			{
                resultCallback = result => {
                    switch (result)
                    {
                        case ShowResult.Finished: PlayerPrefs.SetInt("RewardAd", 1); break;
                        case ShowResult.Skipped: break;
                        case ShowResult.Failed: break;
                    }
                }
            });
			return true;
		}
		else
		{
			// The value 2 marks that no rewarded ad was ready.
			PlayerPrefs.SetInt("RewardAd", 2);
			return false;
		}
	}

	public enum BannerStyle
	{
		Normal,
		Smart
	}

	public enum BannerPosition
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public static AdsManager instance;

}
