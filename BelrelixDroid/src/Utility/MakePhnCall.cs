using Android.Content;

namespace Belrelix.Droid.Utility
{
    public static class MakePhnCall
    {
        /// <summary>
        /// Opens the dialer with the number filled in; the user places the call.
        /// </summary>
        public static void CandidatePhoneDialer(Context context, string phoneNumber)
        {
            Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + phoneNumber));
            context.StartActivity(intent);
        }
    }
}
