// Stand-in for the Google Mobile Ads (AdMob) SDK: shows nothing; our own code.
namespace GoogleMobileAds.Api
{
    // Loads at once; showing and hiding draw nothing, they are logged.
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        private bool shown;

        public void Show()
        {
            if (!shown)
            {
                UnityEngine.Debug.Log("[AdMob] banner shown");
            }
            shown = true;
        }

        public void Hide()
        {
            if (shown)
            {
                UnityEngine.Debug.Log("[AdMob] banner hidden");
            }
            shown = false;
        }
    }
}
