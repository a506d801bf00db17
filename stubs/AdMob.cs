// Stand-in for the AdMob component of the ad manager's object, an ad service that cannot be had
// here: show() prints one line where the interstitial would appear.
using System;
using UnityEngine;

public class AdMob : MonoBehaviour
{
    public void show()
    {
        Console.WriteLine("AdMob: interstitial ad shown");
    }
}
