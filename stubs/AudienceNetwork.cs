// Stand-in for Facebook Audience Network: no network, a load fills at once.
using System;

namespace AudienceNetwork;

public class InterstitialAd
{
    public Action OnLoaded;

    public InterstitialAd(string placementId)
    {
    }

    public void LoadAd()
    {
        OnLoaded();
    }

    public void Show()
    {
        Console.WriteLine("Audience Network interstitial shown");
    }
}
