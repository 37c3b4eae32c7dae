/*
 * Targeting gender for ad requests; values run Unknown = 0, Male = 1, Female = 2.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Use this enum to specify the gender when targeting your ad requests.
    /// </summary>
    public enum Gender
    {
        // Treat changes to enum values as breaking changes!
        Unknown,
        Male,
        Female
    }
}
