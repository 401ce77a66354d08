// Stand-in for the ad service: ads are not rebuilt here. It shows nothing and counts the
// interstitial ads asked for, so a run can see that one was.
public class AdsManager
{
    public static int interstitialAdsAsked;

    public static void ShowInterstitialAds()
    {
        interstitialAdsAsked++;
    }
}
