// Plain stand-in for the ad service: no network, it only writes what was asked.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { BOTTOM_CENTER }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("ad: banner " + position);
    }

    public static void HideAddBanner()
    {
        Debug.Log("ad: banner hidden");
    }

    public static void ShowInterstitial()
    {
        Debug.Log("ad: interstitial");
    }

    public static void ShowUnityAd()
    {
        Debug.Log("ad: unity ad");
    }
}
