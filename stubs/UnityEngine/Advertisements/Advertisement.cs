// Stand-in for the Unity Ads service, which isn't rebuilt here: once initialized it has an ad ready,
// and showing one prints one line; the service loads the next by itself. No network.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static void Show()
        {
            if (initialized)
                Console.WriteLine("ad: Unity Ads");
        }
    }
}
