/*
 * Decides contact actions under UserModule.CRM. Each per-contact method takes the caller's
 * ownership flag and accepts either the My action when myContact is true or the All action; only
 * CanViewAll is a single check.
 */
using Belrelix.Entities;

namespace Belrelix.Utility
{
    public static class PermissionServiceContact
    {
        /// <summary>
        /// This class offers no my-scope view check; viewing contacts rests on ViewAll alone.
        /// </summary>
        public static bool CanViewAll()
        {
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.ViewAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanEdit(bool myContact)
        {
            // Example: myContact false with only EditMy granted fails the first test and, lacking
            // EditAll, returns false.
            if (myContact == true && PermissionCheck.CheckPermission(UserModule.CRM, UserAction.EditMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.EditAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanComment(bool myContact)
        {
            if (myContact == true && PermissionCheck.CheckPermission(UserModule.CRM, UserAction.CommentMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.CommentAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanEmail(bool myContact)
        {
            if (myContact == true && PermissionCheck.CheckPermission(UserModule.CRM, UserAction.EmailMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.EmailAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanSMS(bool myContact)
        {
            // SMS rights use the SmsMy and SmsAll actions, in the same order as edit.
            if (myContact == true && PermissionCheck.CheckPermission(UserModule.CRM, UserAction.SmsMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.SmsAll))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delete follows the same two-step rule with DeleteMy and DeleteAll.
        /// </summary>
        public static bool CanDelete(bool myContact)
        {
            if (myContact == true && PermissionCheck.CheckPermission(UserModule.CRM, UserAction.DeleteMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.CRM, UserAction.DeleteAll))
            {
                return true;
            }
            return false;
        }
    }
}
