/*
 * Stand-in for the ad service's platform client: implements the project's own banner and
 * interstitial client interfaces without reaching any service. An ad loads at once and its
 * listener hears it; showing writes one line; an interstitial shows once and is then no longer
 * loaded.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class StandInAdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        readonly IAdListener listener;
        AdSize size;
        AdPosition position;
        bool loaded;

        public StandInAdClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            size = adSize;
            this.position = position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            if (loaded)
                Console.WriteLine("ad: banner " + size.Width + "x" + size.Height + " at " + position);
        }

        public void HideBannerView()
        {
        }

        public void DestroyBannerView()
        {
            loaded = false;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowInterstitial()
        {
            if (!loaded)
                return;
            loaded = false;
            Console.WriteLine("ad: interstitial");
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }
    }
}
