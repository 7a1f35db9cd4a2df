/*
 * Checks AdsManager's ad choices by capturing console output and comparing the exact lines that
 * the ad stubs and logs print. Each test gets a fresh instance, whose constructor redirects the
 * console, resets static state and builds one object holding FBAds and AdsManager. Engine.Load
 * runs Start, and Engine.Advance fires calls scheduled with Invoke.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Tests
{
    private StringWriter output = new();
    private GameObject gameObject = new();
    private AdsManager ads;

    public Tests()
    {
        Console.SetOut(output);
        Advertisement.ready = true;
        // Static fields outlive test instances, so clearing AdsManager's interstitial here gives
        // each test the same starting point.
        typeof(AdsManager).GetField("interstitial", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        gameObject.AddComponent<FBAds>();
        ads = gameObject.AddComponent<AdsManager>();
    }

    [Fact]
    public void StartLoadsTheFacebookInterstitial()
    {
        Engine.Load(gameObject);
        Assert.True(gameObject.GetComponent<FBAds>().isLoadedF());
    }

    [Fact]
    public void ShowAdRotatesAndComesBackAfter50Then70Then90Seconds()
    {
        Engine.Load(gameObject);
        ads.showAd();
        // The waits bring the clock to 49, 50, 119, 120, 209 and 210 seconds, so each ad is
        // expected exactly at 50, 120 and 210 seconds and not one second before.
        foreach (int wait in new[] { 49, 1, 69, 1, 89, 1 })
        {
            Engine.Advance(wait);
            Console.WriteLine(Engine.time);
        }
        Assert.Equal("Unity Ads shown\n49\nAdMob interstitial shown\n50\n119\nUnity Ads shown\n120\n209\nAdMob interstitial shown\n210\n", output.ToString());
    }

    [Fact]
    public void ShowAdNowTriesAdMobThenFacebookThenUnityAds()
    {
        Engine.Load(gameObject);
        for (int i = 0; i < 4; i++)
        {
            ads.showAdNow();
        }
        // Expected order: Facebook's ad, loaded at Start, while the field is null; then AdMob,
        // Unity Ads and AdMob again.
        Assert.Equal("ShowAddNow called\nAdmob null\nAudience Network interstitial shown\nShowAddNow called\nAdmob not null\nAdMob interstitial shown\nShowAddNow called\nAdmob not null\nUnity Ads shown\nShowAddNow called\nAdmob not null\nAdMob interstitial shown\n", output.ToString());
    }

    [Fact]
    public void WithUnityAdsNotReadyNothingShowsUntilAdMobIsRequested()
    {
        Advertisement.ready = false;
        ads.showAdNow();
        ads.showAd();
        ads.showAd();
        Assert.Equal("ShowAddNow called\nAdmob null\nAdMob interstitial shown\n", output.ToString());
    }

    [Fact]
    public void HandleConnectFailureLogs()
    {
        ads.HandleConnectFailure();
        Assert.Equal("Tapjoy Connect Failure\n", output.ToString());
    }
}
