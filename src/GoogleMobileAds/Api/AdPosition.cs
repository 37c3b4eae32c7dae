/*
 * Anchor points a banner can be placed at, passed to
 * IGoogleMobileAdsBannerClient.CreateBannerView. Members take default integer values in
 * declaration order, Top = 0 through BottomRight = 5, so reordering or inserting members changes
 * the numbers any code relying on them sees.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position of an ad managed by an AdView. This is typically used in conjunction with the
    /// <see cref="GoogleMobileAds.Api.BannerView"/> class to specify a location to render a banner ad.
    /// </summary>
    public enum AdPosition
    {
        // Treat changes to enum values as breaking changes!

        Top,               /** Top of the ad is aligned with the top of the screen. */
        Bottom,            /** Bottom of the ad is aligned with the bottom of the screen. */
        TopLeft,           /** Top-left corner of the ad is aligned with the top-left corner of the screen. */
        TopRight,          /** Top-right corner of the ad is aligned with the top-right corner of the screen. */
        BottomLeft,        /** Bottom-left corner of the ad is aligned with the bottom-left corner of the screen. */
        BottomRight,       /** Bottom-right corner of the ad is aligned with the bottom-right corner of the screen. */
    };
}
