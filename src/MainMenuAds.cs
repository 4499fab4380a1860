using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the ads SDK and owns a top banner and an interstitial. The banner is kept only while the
/// scene with build index 1 is active.
/// </summary>
public class MainMenuAds : MonoBehaviour
{

    public BannerView bannerView;
    private InterstitialAd interstitial;

    private void Start()
    {
        string appId = "ca-app-pub-XXXXXXXXXXXXXXXX~APP_ID";

        // Iphone continue game 
        MobileAds.SetiOSAppPauseOnBackground(true);
        
        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // "Ads" defaults to 1, so the banner is requested unless the stored value is something
        // else.
        if (PlayerPrefs.GetInt("Ads", 1) == 1)
        {
            // Create a banner at the top so we can destroy it
            RequestBanner();
        }
    }

    public void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

        // Clean up interstitial before using it
        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // A new interstitial is made on each request after the old one is destroyed, so only one
        // is held at a time.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load the ad request; it is shown once it has loaded.
        interstitial.LoadAd(CreateAdRequest());
    }


    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received");
        ShowInterstitial();
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // The field is cleared so that RequestInterstitial does not destroy the ad again.
        interstitial.Destroy();
        interstitial = null;
        MonoBehaviour.print(
            "HandleInterstitialFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    private void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet");
        }
    }

    //When the player goes back to the main menu, the banner needs to be destroyed again.
    private void FixedUpdate()
    {
        // Checked every physics step. In any scene other than build index 1, the banner is hidden
        // and destroyed.
        if (SceneManager.GetActiveScene().buildIndex != 1)
        {
            if (bannerView != null)
            {
                bannerView.Hide();
            }
            DestroyBanner();
        }
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // The banner is also removed when its load fails, when the user returns from a click, and
        // when a click leaves the app.
        DestroyBanner();
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        DestroyBanner();
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        DestroyBanner();
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
    #endregion

    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")                     // My test device.
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")  // My test device2.
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    /// <summary>
    /// Destroy does not clear bannerView, so the null check still passes on later calls.
    /// </summary>
    public void DestroyBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
    }

    /// <summary>
    /// Replaces any existing banner with a new smart banner at the top of the screen and starts
    /// loading it.
    /// </summary>
    public void RequestBanner()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

        // Clean up banner before using it
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load the ad request.
        bannerView.LoadAd(CreateAdRequest());

        //When player goes back to the main menu, banner destroys itself.
        if (SceneManager.GetActiveScene().buildIndex != 1)
        {
            // If requested outside scene 1, the banner is destroyed right after its load starts.
            DestroyBanner();
        }
    }
}
