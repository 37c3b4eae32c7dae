/*
 * Internal callback contract an ad client calls at each stage of an ad's lifecycle, carrying a
 * message only on load failure.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
