/*
 * Enums of fixed numeric codes for activity feed entries: the kind of entity an entry concerns,
 * the kind of activity it records, and the verb that describes it. A separate lowercase verb set
 * covers contacts. Every member has an explicit value, so renumbering one changes what any stored
 * or transmitted integer maps to.
 */
namespace Belrelix.Entities
{
    public class ActivityFeedEnum
    { 
        /// <summary>
        /// Starts at 1, so default(BelrelixEntityType), which is 0, matches no member.
        /// </summary>
        public enum BelrelixEntityType 
        { 
            Candidate = 1, 
            Job = 2, 
            Interview = 3, 
            Reports = 4, 
            Contacts = 5, 
            Organisation = 6,
        }

        public enum ActivityType
        {
            /// <summary>
            /// Loader is 100, well outside the 0–22 run of the other members, and All is 0, so an
            /// uninitialised ActivityType reads as All.
            /// </summary>
            Loader = 100,
            All = 0,
            Interview = 1,
            Note = 2,
            Status = 3,
            Email = 4,
            Review = 5,
            Todo = 6,
            Registered = 7,
            InterviewReply = 8,
            Share = 9,
            Job = 10,
            Sms = 11,
            EEOC = 12,
            Sourced = 13,
            Reference = 14,
            Campaign = 15,
            Questionnaire = 16,
            Gdpr = 17,
            VideoQuestionnaire = 18,
            Contact = 19,
            Organisation = 20,
            Snooze = 21,
            Owner = 22
        }

        /// <summary>
        /// Like BelrelixEntityType, this enum starts at 1, so 0 names no verb.
        /// </summary>
        public enum ActivityVerb
        {
            Created = 1,
            Updated = 2,
            Deleted = 3,
            Completed = 4,
            Sent = 5,
            Recieved = 6,
            Pending = 7,
            Changed = 8,
            Reviewed = 9,
            Tagged = 10,
            Viewed = 11,
            Registered = 12,
            Confirmed = 13,
            Declined = 14, 
            Shared = 15, 
            Assigned = 16, 
            Sourced = 17, 
            Removed = 18,
            Added = 19, 
            Verified = 20, 
            Applied = 21, 
            Withdrew = 22, 
            Erased = 23, 
            Snoozed = 24, 
            Unsnoozed = 25, 
            Requested = 26, 
            Granted = 27, 
            RequestedToDelete = 28,
            Expired = 29
        }

        /// <summary>
        /// Starts at 0, so candidateshared is the default value. Its numbers overlap
        /// ActivityVerb's, so an integer from one enum cannot be read as the other.
        /// </summary>
        public enum ActivityVerbContact
        {
            candidateshared = 0,
            imported = 1,
            createnote = 2,
            createtodo = 3,
            completedtodo = 4,
            created = 5,
            assigned = 6,
            removed = 7,
            smsSent = 8,
            emailSent = 9,
            emailReceived = 10,
            campaignAdded = 11

        }
    }
}
