// Stand-in for Google Mobile Ads: no network; a load fills at once.
using System;

namespace GoogleMobileAds.Api;

public class BannerView
{
}

public class AdRequest
{
    public class Builder
    {
        public AdRequest Build()
        {
            return new AdRequest();
        }
    }
}

public class InterstitialAd
{
    private bool loaded;

    public InterstitialAd(string adUnitId)
    {
    }

    public void LoadAd(AdRequest request)
    {
        // A load succeeds at once here, while the real LoadAd completes asynchronously over the
        // network.
        loaded = true;
    }

    public bool IsLoaded()
    {
        return loaded;
    }

    public void Show()
    {
        Console.WriteLine("AdMob interstitial shown");
        loaded = false;
    }

    public void Destroy()
    {
    }
}
