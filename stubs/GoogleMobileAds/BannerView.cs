// Stand-in for the Google Mobile Ads (AdMob) SDK: shows nothing; our own code.
namespace GoogleMobileAds.Api
{
    // Loads at once; showing and hiding draw nothing.
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }
    }
}
