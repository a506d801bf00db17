// Stand-in for the Google Mobile Ads plugin's API types that the interfaces in
// src/GoogleMobileAds/Common name; nothing here calls them, so they are empty.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
