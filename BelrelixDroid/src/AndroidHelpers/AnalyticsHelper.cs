/*
 * Starts App Center with the stored secret, enabling its Analytics and Crashes services, and
 * forwards named events to App Center Analytics.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class AnalyticsHelper
    {
        static string _appSecret = "YOUR_APP_CENTER_SECRET";

        public static void AppCenterStart()
        {
            AppCenter.Start(_appSecret, typeof(Analytics), typeof(Crashes));
        }

        public static void TrackEvent(string eventType)
        {
            Analytics.TrackEvent(eventType);
        }

    }
}
