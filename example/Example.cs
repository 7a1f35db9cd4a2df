/*
 * Adds both ad components to one object, runs their Start, calls showAd, advances the clock 300
 * seconds, then calls showAdNow.
 */
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        GameObject gameObject = new GameObject();
        gameObject.AddComponent<FBAds>();
        AdsManager ads = gameObject.AddComponent<AdsManager>();
        Engine.Load(gameObject);
        ads.showAd();
        Engine.Advance(300);
        ads.showAdNow();
    }
}
