// Stand-in for the ad services (Unity Ads, AdMob, Chartboost): no ad is fetched or shown. Each
// "shown" ad prints one line naming the network and placement and is counted per network.
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// Stand-in: shows a Unity Ads placement through Advertisement.
/// </summary>
public class UnityAds : MonoBehaviour
{
    public void ShowAd(string placement)
    {
        Advertisement.Show(placement);
    }
}

/// <summary>
/// Stand-in: AdMob interstitials.
/// </summary>
public class AdmobManager : MonoBehaviour
{
    public static int shown;

    public void RequestInterstitial()
    {
        Debug.Log("AdMob: interstitial requested");
    }

    public void ShowInterstitial()
    {
        shown++;
        Debug.Log("AdMob: interstitial shown");
    }
}

/// <summary>
/// Stand-in: Chartboost interstitials.
/// </summary>
public static class ChartboostManager
{
    public static int shown;

    public static void ShowChartboostInterstital()
    {
        shown++;
        Debug.Log("Chartboost: interstitial shown at " + CBLocation.Default);
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Stand-in for the Unity Ads SDK.
    /// </summary>
    public static class Advertisement
    {
        public static int shown;

        public static void Show(string placement)
        {
            shown++;
            Debug.Log("Unity Ads: " + placement + " shown");
        }
    }
}

namespace ChartboostSDK
{
    /// <summary>
    /// Stand-in: where in the game an ad shows.
    /// </summary>
    public enum CBLocation
    {
        Default
    }

    /// <summary>
    /// Stand-in for the Chartboost SDK. Nothing here can fetch an ad, so it has an interstitial
    /// only when a test itself sets interstitialReady.
    /// </summary>
    public static class Chartboost
    {
        public static bool interstitialReady;

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitialReady;
        }
    }
}
