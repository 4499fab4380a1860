// Stand-in for the Google Mobile Ads plug-in: there is no ad server here. A load fills at once
// (unless Ad.fill is set false, as when the network has no ad to give), Show plays the ad through
// its events (a rewarded video pays unless RewardBasedVideoAd.closedEarly is set, as when the
// user closes it first), and each ad writes one console line when it is shown, hidden or destroyed.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static string appId;
        public static bool pauseOnBackground;

        public static void Initialize(string appId)
        {
            MobileAds.appId = appId;
        }

        public static void SetiOSAppPauseOnBackground(bool pause)
        {
            pauseOnBackground = pause;
        }
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class AdSize
    {
        public static AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public List<string> testDevices = new List<string>(), keywords = new List<string>();
        public Gender gender;
        public DateTime birthday;
        public bool childDirected;
        public Dictionary<string, string> extras = new Dictionary<string, string>();

        public class Builder
        {
            AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.testDevices.Add(deviceId);
                return this;
            }

            public Builder AddKeyword(string keyword)
            {
                request.keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.gender = gender;
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                request.birthday = birthday;
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                request.childDirected = tag;
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                request.extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    /// <summary>
    /// What the banner, interstitial and rewarded video share.
    /// </summary>
    public class Ad
    {
        /// <summary>
        /// Whether a load gets an ad; a test may set it false. Each app run starts with true.
        /// </summary>
        public static bool fill = true;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        protected string kind;
        bool loaded;
        string state;

        public void LoadAd(AdRequest request)
        {
            if (!fill)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
                return;
            }
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
            if (this is BannerView && state != "destroyed")
            {
                State("shown");
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Plays the loaded ad through its events; it is used up when it starts.
        /// </summary>
        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            State("shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Play();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
            state = "closed";
        }

        protected virtual void Play()
        {
        }

        public void Hide()
        {
            if (state == "shown")
            {
                State("hidden");
            }
        }

        public void Destroy()
        {
            State("destroyed");
        }

        void State(string value)
        {
            if (state != value)
            {
                state = value;
                Console.WriteLine("ad: " + kind + " " + value);
            }
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            kind = "banner";
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
            kind = "interstitial";
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        internal static RewardBasedVideoAd instance;

        /// <summary>
        /// Whether the user closes a video before its reward; a test may set it. Each app run
        /// starts with false.
        /// </summary>
        public static bool closedEarly;

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        /// <summary>
        /// One for each app run.
        /// </summary>
        public static RewardBasedVideoAd Instance
        {
            get { return instance ?? (instance = new RewardBasedVideoAd { kind = "rewarded video" }); }
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            LoadAd(request);
        }

        protected override void Play()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            if (!closedEarly)
            {
                OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
            }
        }
    }
}
