using Android.Util;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class MyLog
    {
        static string _tag = "Belrelix";

        public static void LogError(string message)
        {
            Log.Error(_tag, message);
        }

        public static void LogDebug(string message)
        {
            Log.Debug(_tag, message);
        }
    }
}
