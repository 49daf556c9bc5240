// A plain stand-in for the Google Mobile Ads plugin (namespace GoogleMobileAds.Api), not the plugin: no network;
// it writes out what an ad would show.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdSize { SmartBanner }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) => Console.WriteLine("[ad] banner shown");
        public void Hide() => Console.WriteLine("[ad] banner hidden");
    }

    public class InterstitialAd
    {
        private bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void Show() => Console.WriteLine("[ad] interstitial shown");
    }
}
