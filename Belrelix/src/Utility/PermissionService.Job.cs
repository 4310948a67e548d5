/*
 * Decides job rights under UserModule.Job. Besides view and create, each per-job check grants
 * access along three routes tried in order: the user is the job's manager and holds the My action,
 * the user is its owner and holds the Own action, or the user holds the All action. Manager and
 * owner status come from PermissionCheck.CheckManager and CheckOwner, which read the user's job
 * list and give false on a missing job.
 */
using Belrelix.Entities;

namespace Belrelix.Utility
{
    public static class PermissionServiceJob
    {
        public static bool CanViewMy()
        {
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.ViewMy))
            {
                return true;
            }
            return false;
        }

        public static bool CanViewAll()
        {
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.ViewAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanCreate()
        {
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.Create))
            {
                return true;
            }
            return false;
        }

        public static bool CanEdit(int jobId)
        {
            // Manager and owner tests are independent, so a user who is both can pass through
            // either EditMy or EditOwn. Example: owner of job 5 with EditOwn but not EditMy fails
            // the first line and returns true on the second.
            if (PermissionCheck.CheckManager(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.EditMy)) return true;
            if (PermissionCheck.CheckOwner(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.EditOwn)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.EditAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanDelete(int jobId)
        {
            if (PermissionCheck.CheckManager(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.DeleteMy)) return true;
            if (PermissionCheck.CheckOwner(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.DeleteOwn)) return true;
            // A job not in the user's list gives false from both checks, leaving DeleteAll as the
            // only route.
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.DeleteAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanArchiveRestore(int jobId)
        {
            if (PermissionCheck.CheckManager(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.ArchiveRestoreMy)) return true;
            if (PermissionCheck.CheckOwner(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.ArchiveRestoreOwn)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.ArchiveRestoreAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanPublishUnpublish(int jobId)
        {
            // Publishing follows the same three routes with its own action trio.
            if (PermissionCheck.CheckManager(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.JobPublishUnpublishMy)) return true;
            if (PermissionCheck.CheckOwner(jobId) && PermissionCheck.CheckPermission(UserModule.Job, UserAction.JobPublishUnpublishOwn)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Job, UserAction.JobPublishUnPublishAll))
            {
                return true;
            }
            return false;
        }
    }
}
