/*
 * Keeps a static handle to whichever instance woke last and, on request, builds a bottom banner
 * and loads it with an empty ad request.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instanceAD;

    public BannerView bannerView;

    void Awake()
    {
        instanceAD = this;
    }

    public void RequestBanner()
    {
        bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
    }
}
