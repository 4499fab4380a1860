using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Loads a rewarded video at start and shows it on request. Each reward adds 20 to the saved
/// "Money" balance. A load failure shows a notice for about 1.5 seconds.
/// </summary>
public class LoadRewardBaseVideo : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;

    // Faal Kennisgewing
    public GameObject txtFailedToLoad;
    private float failedtxttime;
    private bool textactive;

    private void Start()
    {
        // RewardBasedVideoAd is a shared singleton, so the handlers added below are taken off it
        // again in OnDestroy.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Variables
        textactive = false;

        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

        // A video must be loaded before ShowRewardBasedVideo can play it. The handlers are
        // attached first so the load result is received.
        RequestRewardBasedVideo();
    }

    private void OnDestroy()
    {
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdLeavingApplication -= HandleRewardBasedVideoLeftApplication;
    }

    private void Update()
    {
        //Hiding Text

        //if the failed to load text is still active, count down until its time to hide it.
        if (textactive)
        {
            // Measured from when the failure was recorded. A failure at 10.0 s hides the text on
            // the first frame after 11.5 s.
            if (Time.time - failedtxttime > 1.5)
            {
                txtFailedToLoad.SetActive(false);
                textactive = false;
            }
        }
    }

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

    public void RequestRewardBasedVideo()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/REWARDED_AD_UNIT_ID";

        rewardBasedVideo.LoadAd(CreateAdRequest(), adUnitId);
    }

    public void ShowRewardBasedVideo()
    {
        // Shows only a video that is already loaded; otherwise this call only logs.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet");
        }
    }

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
        // A second failure before the text hides restarts the 1.5 second countdown.
        txtFailedToLoad.SetActive(true);
        failedtxttime = Time.time;
        textactive = true;
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");
        // A video closed before its reward is used up too, so the next one is loaded here as well.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // A missing key counts as 0, so the first reward stores 20.
        PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money", 0) + 20);
        // Starts loading the next video straight away so another reward can be offered.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    #endregion

}
