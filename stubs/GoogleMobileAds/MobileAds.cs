// Stand-in for Google Mobile Ads' MobileAds and its event arguments.
using System;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        // No ad network to start.
        public static void Initialize(string appId)
        {
        }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
