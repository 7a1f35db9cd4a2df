/*
 * Shows full-screen interstitial ads, trying an AdMob interstitial first and falling back to the
 * FBAds component or Unity Ads. showAd reschedules itself on a growing delay, while showAdNow
 * shows an ad at once. Both rebuild the shared AdMob interstitial through RequestInterstitial
 * after a fallback ad is shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

 public class AdsManager : MonoBehaviour
{
    private BannerView bannerView ;
    /// <summary>
    /// Static, so one interstitial is shared by every AdsManager instance.
    /// </summary>
    private static InterstitialAd interstitial ;
    /// <summary>
    /// Delay in seconds. Each showAd call adds 20 before rescheduling, so later calls come 50, 70,
    /// 90 seconds apart.
    /// </summary>
    private int count = 30;

    private void Awake()
    {
    }

    void Start()
    {
        // Needs an FBAds component on the same GameObject; GetComponent returns null otherwise and
        // this call throws.
        gameObject.GetComponent<FBAds>().LoadInterstitial();
    }

    void Update()
    {
    }
   
    public  void showAd ()
    {
        count = count + 20;
        // Scheduled before any ad logic, so the next call happens whether or not an ad shows now.
        this.Invoke("showAd", count);
        if(interstitial!=null)
        {
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
            else 
            {

                if(Advertisement.IsReady())
                {
                  
                    // Unity Ads is shown in place of the unloaded AdMob ad, then a fresh AdMob
                    // interstitial is requested.
                    Advertisement.Show(); RequestInterstitial(); 
                }
                else
                {
                    RequestInterstitial();
                }
                 
            }
        }else
        {
            if (Advertisement.IsReady())
            {
               
                Advertisement.Show(); RequestInterstitial();
            }
            else
            {
                RequestInterstitial();
            }
        }
    }

    public void showAdNow()
    {
        Debug.Log("ShowAddNow called");
        if (interstitial != null)
        {
            Debug.Log("Admob not null");
            if (interstitial.IsLoaded())
            {
                interstitial.Show();

            }
            else if (gameObject.GetComponent<FBAds>().isLoadedF())
            {
                // FBAds is used only when AdMob has nothing loaded; if no network is ready,
                // nothing is shown or requested.
                gameObject.GetComponent<FBAds>().ShowInterstitial();
                RequestInterstitial();
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show(); RequestInterstitial();
            }
        }
        else
        {
            Debug.Log("Admob null");
            if (gameObject.GetComponent<FBAds>().isLoadedF())
            {
                gameObject.GetComponent<FBAds>().ShowInterstitial();
                RequestInterstitial();
            }
            else if (Advertisement.IsReady())
            {
                Advertisement.Show(); RequestInterstitial();
            }
        }
    }

    public void HandleConnectSuccess()
    {
    }

    public void HandleConnectFailure()
    {
        Debug.Log("Tapjoy Connect Failure");
    }

    private void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        // Destroys the previous interstitial before the reference is replaced; this is skipped
        // when none exists yet.
        interstitial?.Destroy();

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Load an interstitial ad.
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
}
