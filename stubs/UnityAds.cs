// Stand-in for Unity Ads: no network; whether an ad is ready is one setting.
using System;

namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static bool ready = true;

    public static bool IsReady()
    {
        return ready;
    }

    public static void Show()
    {
        Console.WriteLine("Unity Ads shown");
    }
}
