using Android.Content;
using Belrelix.Droid.Activities.Others;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;

namespace Belrelix.Droid.Utility
{
    public static class UserLogout
    {
        /// <summary>
        /// Forgets the sign-in and every stored preference, logs the chat user out and opens the
        /// login screen as the only screen left.
        /// </summary>
        public static void Logout(Context context)
        {
            XamEssentialsPreference.ClearAppData();
            IntercomHelpers.UnregisterUser();
            Intent intent = new Intent(context, typeof(LoginActivity));
            intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
            context.StartActivity(intent);
        }
    }
}
