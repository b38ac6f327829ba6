/*
 * Lists the banner placements and the user genders offered by the ads API.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
