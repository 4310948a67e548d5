/*
 * Reports whether the device has a connected active network, using the system connectivity service
 * from the shared application instance.
 */
using Android.Net;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class Connectivity
    {
        public static bool IsHostReachable()
        {
            ConnectivityManager cm = (ConnectivityManager)BelrelixApplication
            ._Instance.ApplicationContext.GetSystemService(Android.Content.Context.ConnectivityService);

            var activeNetworkInfo = cm.ActiveNetworkInfo;
            // A null ActiveNetworkInfo means there is no active network, so this returns false. No
            // host is contacted.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;

        }
    }
}
