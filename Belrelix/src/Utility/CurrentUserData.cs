/*
 * Holds the current user in a static, settable property shared across the app.
 */
namespace Belrelix.Utility
{
    using Belrelix.Models.Common;
    public static class CurrentUserData
    {
        public static CurrentUser currentUser
        {
            get;
            set;
        }
    }
}
