// Stand-in for the Google Mobile Ads plug-in: ads are not rebuilt. A banner only says what happens to it.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => Say("loaded");
        public void Show() => Say("shown");
        public void Hide() => Say("hidden");
        public void Destroy() => Say("destroyed");

        void Say(string what)
        {
            UnityEngine.Debug.Log("Banner " + adUnitId + " " + what);
        }
    }
}
