/*
 * Decides interview rights under UserModule.Interview. IsMyInterview checks whether an id is in
 * the current user's interview id list held in FeaturePermission.UserEntities, and each
 * per-interview check uses that answer to pick exactly one action: the My action for the user's
 * own interview, the All action otherwise.
 */
using Belrelix.Entities;
using System.Collections.Generic;
using System.Linq;

namespace Belrelix.Utility
{
    public static class PermissionServiceInterview
    {
        public static bool CanViewMy()
        {
            if (PermissionCheck.CheckPermission(UserModule.Interview, UserAction.ViewMy))
            {
                return true;
            }
            return false;
        }

        public static bool CanViewAll()
        {
            if (PermissionCheck.CheckPermission(UserModule.Interview, UserAction.ViewAll))
            {
                return true;
            }
            return false;
        }
        public static bool IsMyInterview(int interviewId)
        {
            // Stays false when the list is empty or reading it throws, so lookup failures treat
            // the interview as not the user's.
            bool myInterview = false;
            try
            {
                List<int> interviewIds = FeaturePermission.UserEntities.userInterviews.ToList();
                if (interviewIds != null && interviewIds.Count > 0)
                {
                    myInterview = interviewIds.Any(p => p == interviewId);
                }
            }
            catch { }
            return myInterview;
        }

        public static bool CanView(int interviewId)
        {
            // Only the chosen action is checked: for the user's own interview ViewAll is not
            // consulted, and for others ViewMy is not.
            UserAction _userAction = IsMyInterview(interviewId) ? UserAction.ViewMy : UserAction.ViewAll;
            if (PermissionCheck.CheckPermission(UserModule.Interview, _userAction))
            {
                return true;
            }
            return false;
        }

        public static bool CanDelete(int interviewId)
        {
            // Example: id 12 absent from the user's list selects DeleteAll, so only a role holding
            // DeleteAll gets true.
            UserAction _userAction = IsMyInterview(interviewId) ? UserAction.DeleteMy : UserAction.DeleteAll;
            if (PermissionCheck.CheckPermission(UserModule.Interview, _userAction))
            {
                return true;
            }
            return false;
        }

        public static bool CanArchiveRestore(int interviewId)
        {
            UserAction _userAction = IsMyInterview(interviewId) ? UserAction.ArchiveRestoreMy : UserAction.ArchiveRestoreAll;
            if (PermissionCheck.CheckPermission(UserModule.Interview, _userAction))
            {
                return true;
            }
            return false;
        }

        public static bool CanAddRemoveCandidate(int interviewId)
        {
            // Adding or removing candidates uses its own InterviewAddRemoveCandidate action pair.
            UserAction _userAction = IsMyInterview(interviewId) ? UserAction.InterviewAddRemoveCandidateMy : UserAction.InterviewAddRemoveCandidateAll;
            if (PermissionCheck.CheckPermission(UserModule.Interview, _userAction))
            {
                return true;
            }
            return false;
        }
    }
}
