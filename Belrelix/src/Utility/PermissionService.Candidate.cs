/*
 * Decides what the current user may do with candidates, each method turning into one or two
 * PermissionCheck.CheckPermission calls on UserModule.Candidate. The view and create checks map
 * straight to one action. The per-candidate checks first try the narrower My action, which applies
 * only when the candidate is marked MyCandidate, and then fall back to the matching All action, so
 * either right is enough. Failed lookups inside CheckPermission come back as false, so a missing
 * right never throws here.
 */
using Belrelix.Entities;
using Belrelix.Models.Candidate;

namespace Belrelix.Utility
{
    public static class PermissionServiceCandidate
    {
        /// <summary>
        /// True only when the role holds ViewMy for candidates; ViewAll is not consulted here.
        /// </summary>
        public static bool CanViewMy()
        {
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ViewMy))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ViewAll alone; a caller wanting either scope must also call CanViewMy.
        /// </summary>
        public static bool CanViewAll()
        {
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ViewAll))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creation is not tied to a candidate, so no My or All split applies.
        /// </summary>
        public static bool CanCreate()
        {
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.Create))
            {
                return true;
            }
            return false;
        }

        public static bool CanEdit(CandidateDetails _candidateDetails)
        {
            // A null candidate skips the My branch instead of throwing, leaving EditAll as the
            // only route. Example: MyCandidate true with EditMy granted returns true here;
            // MyCandidate false with only EditMy granted returns false.
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EditMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EditAll))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as CanEdit, but the caller passes the ownership flag directly, so it works
        /// without a loaded CandidateDetails; pending actions reuse the Edit rights.
        /// </summary>
        public static bool CanPendingAction(bool MyCandidate)
        {
            if (MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EditMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EditAll))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Commenting, tasks, interviews, reviews, email, archive/restore, delete and block below
        /// all follow the CanEdit pattern, each with its own My and All action pair.
        /// </summary>
        public static bool CanComment(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.CommentMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.CommentAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanTask(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.TaskMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.TaskAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanInterview(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.InterviewMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.InterviewAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanReview(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ReviewMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ReviewAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanEmail(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EmailMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.EmailAll))
            {
                return true;
            }
            return false;
        }

        public static bool CanArchiveRestore(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ArchiveRestoreMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.ArchiveRestoreAll))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Delete uses DeleteMy and DeleteAll; a user with only DeleteMy can delete just candidates
        /// flagged MyCandidate.
        /// </summary>
        public static bool CanDelete(CandidateDetails _candidateDetails)
        {
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.DeleteMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.DeleteAll))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// To Block a Candidate
        /// </summary>
        /// <param name="_candidateDetails"></param>
        /// <returns></returns>
        public static bool CanBlockUnBlock(CandidateDetails _candidateDetails)
        {
            // Checked against BlockCandidateMy, then BlockCandidateAll, the same order as the
            // other per-candidate checks.
            if (_candidateDetails != null && _candidateDetails.MyCandidate == true && PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.BlockCandidateMy)) return true;
            if (PermissionCheck.CheckPermission(UserModule.Candidate, UserAction.BlockCandidateAll))
            {
                return true;
            }
            return false;
        }
    }
}
