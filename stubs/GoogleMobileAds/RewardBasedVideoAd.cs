// Stand-in for Google Mobile Ads' RewardBasedVideoAd: no ad network, so loads fail; tests may load and reward.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        private static RewardBasedVideoAd instance;

        private bool loaded;
        private bool loadPending;
        private int loadFrame;

        static RewardBasedVideoAd()
        {
            // Subscribed once; the engine keeps these across Reset.
            EngineHost.FrameUpdate += dt =>
            {
                if (instance != null)
                {
                    instance.FailPendingLoad();
                }
            };
            EngineHost.Resetting += () =>
            {
                if (instance != null)
                {
                    instance.Forget();
                }
                instance = null;
            };
        }

        private RewardBasedVideoAd()
        {
        }

        public static RewardBasedVideoAd Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new RewardBasedVideoAd();
                }
                return instance;
            }
        }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised only by a shown ad, which never happens without an ad network.
#pragma warning disable CS0414
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
#pragma warning restore CS0414
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnAdRewarded;

        // The request fails on the next frame, as a real one would answer later.
        public void LoadAd(AdRequest request, string adUnitId)
        {
            loadPending = true;
            loadFrame = Time.frameCount;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // Nothing to show without an ad network.
        public void Show()
        {
        }

        // For tests: an ad arrives.
        public void TestLoad()
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        // For tests: the player watched the ad to the end.
        public void TestReward(Reward reward)
        {
            OnAdRewarded?.Invoke(this, reward);
        }

        // For tests: the ad is closed and used up.
        public void TestClose()
        {
            loaded = false;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        private void FailPendingLoad()
        {
            if (!loadPending || Time.frameCount <= loadFrame)
            {
                return;
            }
            loadPending = false;
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
        }

        private void Forget()
        {
            OnAdLoaded = null;
            OnAdFailedToLoad = null;
            OnAdOpening = null;
            OnAdStarted = null;
            OnAdClosed = null;
            OnAdRewarded = null;
            loaded = false;
            loadPending = false;
        }
    }
}
