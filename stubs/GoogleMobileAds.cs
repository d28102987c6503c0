// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), written from the calls GamePage makes.
// A plain stand-in: there is no ad network. An ad with a unit id loads on the next frame, an empty id
// fails to load; showing a loaded ad raises its events at once, as a user who watched it to the end would
// (or, for a rewarded ad when a test sets RewardedAd.Skips, one who closed it early).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) { }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdFailedToLoadEventArgs : EventArgs { public string Message; }
    public class AdErrorEventArgs : EventArgs { public string Message; }
    public class Reward : EventArgs { }

    /// <summary>What every ad does: loads when it has a unit id, tells whether it is loaded.</summary>
    public abstract class Ad
    {
        readonly string unitId;
        protected bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded;
        protected Ad(string adUnitId) { unitId = adUnitId; }

        // Loads finish on the next frame, as the network's answer comes after the request returns.
        static readonly List<Ad> loading = new List<Ad>();
        static Ad()
        {
            Engine.Tick += () => { foreach (Ad ad in loading.ToArray()) { loading.Remove(ad); ad.loaded = true; ad.OnAdLoaded?.Invoke(ad, EventArgs.Empty); } };
            Engine.Cleared += loading.Clear;
        }

        protected void Load(Action<string> failed)
        {
            if (!string.IsNullOrEmpty(unitId)) loading.Add(this);
            else failed("No ad unit id");
        }

        public bool IsLoaded() { return loaded; }
    }

    public class BannerView : Ad
    {
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId) { }
        public void LoadAd(AdRequest request) { Load(m => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = m })); }
        public void Show() { }
        public void Hide() { }
        public void Destroy() { }
        public float GetHeightInPixels() { return 150; }
    }

    public class InterstitialAd : Ad
    {
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;
        public InterstitialAd(string adUnitId) : base(adUnitId) { }
        public void LoadAd(AdRequest request) { Load(m => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = m })); }

        public void Show()
        {
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardedAd : Ad
    {
        public event EventHandler<AdErrorEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        /// <summary>Never raised: the game shows only a loaded ad.</summary>
        public event EventHandler<AdErrorEventArgs> OnAdFailedToShow { add { } remove { } }
        public event EventHandler<Reward> OnUserEarnedReward;
        public event EventHandler<EventArgs> OnAdClosed;
        /// <summary>The user closes a shown video before its end; only a test's own call sets it.</summary>
        public static bool Skips;
        public RewardedAd(string adUnitId) : base(adUnitId) { }
        public void LoadAd(AdRequest request) { Load(m => OnAdFailedToLoad?.Invoke(this, new AdErrorEventArgs { Message = m })); }

        public void Show()
        {
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            if (!Skips) OnUserEarnedReward?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
