/*
 * Wraps one Audience Network interstitial. LoadInterstitial creates and loads it, and its OnLoaded
 * callback sets the flag that isLoadedF reports. ShowInterstitial shows the ad and clears the
 * flag, and it needs LoadInterstitial to have run first.
 */
using UnityEngine;
using AudienceNetwork;

public class FBAds : MonoBehaviour
{
    private InterstitialAd interstitialAd;
    private bool isLoaded;

    public void LoadInterstitial()
    {
        interstitialAd = new InterstitialAd("YOUR_PLACEMENT_ID");
        interstitialAd.OnLoaded = delegate { isLoaded = true; };
        interstitialAd.LoadAd();
    }

    public bool isLoadedF()
    {
        return isLoaded;
    }

    public void ShowInterstitial()
    {
        interstitialAd.Show();
        isLoaded = false;
    }
}
