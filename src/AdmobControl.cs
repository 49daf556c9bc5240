using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobControl : MonoBehaviour {
    public InterstitialAd interstitial;
    private BannerView bannerView;
	// Use this for initialization
	void Start () {
        AdRequest request = new AdRequest.Builder().Build();
        bannerView = new BannerView("ca-app-pub-banner", AdSize.SmartBanner, AdPosition.Bottom);
        bannerView.LoadAd(request);
        interstitial = new InterstitialAd("ca-app-pub-interstitial");
        interstitial.LoadAd(request);
	}

    public void hideBaner()
    {
        bannerView.Hide();
    }
}
