// Stand-in for the Chartboost ad SDK: caching or showing an interstitial is printed, no ad is had.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation("MainMenu");
        public static readonly CBLocation GameLoopEnd = new CBLocation("GameLoopEnd");
        public static readonly CBLocation Static = new CBLocation("Static");
        readonly string location;

        CBLocation(string location)
        {
            this.location = location;
        }

        public override string ToString()
        {
            return location;
        }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
            Engine.Print("ad cached " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Engine.Print("ad shown " + location);
        }
    }
}
