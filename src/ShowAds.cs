/*
 * Button handlers that forward to AdsManager to show either an interstitial or a Unity ad.
 */
using UnityEngine.UI;
using UnityEngine;

public class ShowAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

    public void showAdds()
    {
        AdsManager.ShowAdmobInterstitial();
    }

     public void showUnityAds()
    {
        AdsManager.ShowUnityAd();
    }
}
