// Stand-in for Google Mobile Ads' AdRequest and its Builder.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest(Builder builder)
        {
            TestDevices = new List<string>(builder.TestDevices);
        }

        public List<string> TestDevices { get; private set; }

        public class Builder
        {
            internal List<string> TestDevices { get; } = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                TestDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(this);
            }
        }
    }
}
