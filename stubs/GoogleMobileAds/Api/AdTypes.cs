// Stand-in for the ad library's request and size types, named by the vendored ad client
// interfaces; ads are not rebuilt, and no job calls them.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
