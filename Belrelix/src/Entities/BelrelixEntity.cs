/*
 * Collects the app's fixed values, split into nested static classes and enums by topic. These
 * cover icon and image sizes, alpha levels, event names, filter and sort keys, tab and menu
 * labels, and reminder, status and priority codes. The string values mix camelCase, PascalCase,
 * dotted paths, snake case and display sentences, and they are compared as text, so each value
 * must be used exactly as written. An enum that starts at an explicit value numbers its later
 * members upward from it, so inserting a member in the middle shifts every value after it.
 */
using System;
using System.Collections.Generic;
using Belrelix.Models;
using Belrelix.Models.Candidate;
using Belrelix.Models.Jobs;

namespace Belrelix.Entities
{
    /// <summary>
    /// Holds the app's shared constants and enumerations as nested types, so callers refer to them
    /// as BelrelixEntity.X.Y. The instance constructor has no state to set up.
    /// </summary>
    public class BelrelixEntity
    {
        public BelrelixEntity()
        {
        }
        #region IconSizes
        /// <summary>
        /// Sizes named by their value, so ICON_16 is 16. They are public static fields, not
        /// constants, so any code can reassign one, and every later reader then sees the new value.
        /// </summary>
        public static class IconSizes
        {
            public static int ICON_8 = 8;
            public static int ICON_10 = 10;
            public static int ICON_12 = 12;
            public static int ICON_16 = 16;
            public static int ICON_18 = 18;
            public static int ICON_20 = 20;
            public static int ICON_24 = 24;
            public static int ICON_28 = 28;
            public static int ICON_30 = 30;
            public static int ICON_32 = 32;
            public static int ICON_48 = 48;
            public static int ICON_400 = 400;
        }
        #endregion
        #region ImageSize
        /// <summary>
        /// Size names as lower-case words. Like IconSizes, they are static fields that can be
        /// reassigned rather than constants.
        /// </summary>
        public static class ImageSize
        {
            public static string SIZE_SMALL = "small";
            public static string SIZE_MEDIUM = "medium";
            public static string SIZE_LARGE = "large";

        }
        #endregion
        #region JobPublish
        /// <summary>
        /// The two lower-case words for changing a job's published state.
        /// </summary>
        public static class JobPublish
        {
            public static string PUBLISH = "publish";
            public static string UNPUBLISH = "unpublish";
        }
        #endregion

        #region AlerMessages
        /// <summary>
        /// Messages for actions that are unavailable because a candidate or job is archived, or
        /// because of the free plan.
        /// </summary>
        public static class AlertMessages
        {
            public static string CAND_ARCHIVED = "Action not available as Candidate is Archived.";
            public static string JOB_ARCHIVED = "Action not available as Job is Archived.";
            public static string FREE_PLAN = "Action Unavailable on Free Plan";
        }
        #endregion
        #region Actions
        /// <summary>
        /// Actions offered on items. Members take default values from 0, so SetAsPrimary is 0 and
        /// Edit is 6.
        /// </summary>
        public enum Actions
        {
            SetAsPrimary,
            RemoveJob,
            RemoveCandidate,
            MoveCandidate,
            SendNow,
            Delete,
            Edit
        }
        #endregion
        #region AlphaValues
        /// <summary>
        /// Alpha values from 0 to 1 as float constants. The digits in each name repeat the decimal
        /// digits, so ALPHA_054 is 0.54 and ALPHA_03 is 0.3.
        /// </summary>
        public static class AlphaValues
        {
            public const float ALPHA_0 = 0f;
            public const float ALPHA_1 = 1f;
            public const float ALPHA_03 = 0.3f;
            public const float ALPHA_05 = 0.5f;
            public const float ALPHA_054 = 0.54f;
            public const float ALPHA_056 = 0.56f;
            public const float ALPHA_07 = 0.7f;
            public const float ALPHA_075 = 0.75f;
            public const float ALPHA_085 = 0.85f;
            public const float ALPHA_087 = 0.87f;
        }
        #endregion
        #region AppCenterLogEvents
        /// <summary>
        /// Event names in dotted Module.Action form. The bare module names Candidate, Job,
        /// Interview and Contact end in a dot, so appending an action to one gives a full name:
        /// Candidate plus "List" gives "Candidate.List", the value of CandidateList.
        /// </summary>
        public static class AppCenterLogEvents
        {
            public const string Dashboard = "Dashboard";
            #region Candidate
            public const string Candidate = "Candidate.";
            public const string CandidateList = "Candidate.List";
            public const string CandidateComment = "Candidate.Comment";
            public const string CandidateTask = "Candidate.Task";
            public const string CandidateEmail = "Candidate.Email";
            public const string CandidateSMS = "Candidate.SMS";
            public const string CandidateCreateInterview = "Candidate.CreateInterview";
            public const string CandidateReview = "Candidate.Review";
            public const string CandidateStatusChange = "Candidate.StatusChange";
            public const string CandidateFilterApplied = "Candidate.FilterApplied";
            public const string CandidateUpdateComment = "Candidate.UpdateComment";
            public const string CandidateUpdateTask = "Candidate.UpdateTask";
            public const string CandidateUpdateReview = "Candidate.UpdateReview";
            #endregion

            #region Job
            public const string Job = "Job.";
            public const string JobList = "Job.List";
            public const string JobCreate = "Job.Create";
            public const string JobFilterApplied = "Job.FilterApplied";
            #endregion

            #region Interview
            public const string Interview = "Interview.";
            public const string InterviewList = "Interview.List";
            public const string InterviewFilterApplied = "Interview.FilterApplied";
            #endregion

            #region Contacts
            public const string Contact = "Contact.";
            public const string ContactList = "Contact.List";
            public const string ContactComment = "Contact.Comment";
            public const string ContactTask = "Contact.Task";
            public const string ContactEmail = "Contact.Email";
            public const string ContactSMS = "Contact.SMS";
            public const string ContactUpdateTask = "Contact.UpdateTask";
            #endregion


        }
        #endregion
        #region Availabilty
        /// <summary>
        /// Availability states as PascalCase strings; NotConnected is written with no space.
        /// </summary>
        public static class Availability
        {
            public const string Free = "Free";
            public const string NotConnected = "NotConnected";
            public const string Busy = "Busy";
        }
        #endregion
        #region ClickType
        /// <summary>
        /// Click kinds numbered 0 to 5 in declared order, so click is 0 and clickQs is 5.
        /// </summary>
        public enum ClickType
        {
            click,
            longClick,
            clickCustomAttr,
            longClickCustomAttr,
            clickVideoQs,
            clickQs
        }
        #endregion
        #region ClosedState
        /// <summary>
        /// Closed states start at 5, not 0: Hire is 5 and Withdrawn is 8. An int from 0 to 4 cast
        /// to this enum therefore names no member.
        /// </summary>
        public enum ClosedState
        {
            Hire = 5,
            OnHold = 6,
            Rejected = 7,
            Withdrawn = 8
        }
        #endregion
        #region ContactListFilterKey
        /// <summary>
        /// The tags key uses the "$Tags._id" form, unlike the dotted names in FilterProperty.
        /// </summary>
        public static class ContactListFilterKey
        {
            public const string Tags = "$Tags._id";
        }
        #endregion
        #region ContactTabbar
        /// <summary>
        /// Tab titles for a contact. SharedCandidates and Shared_Candidates hold the same text, so
        /// either compares equal to "Shared Candidates". Task holds the plural "Tasks".
        /// </summary>
        public static class ContactTabBar
        {
            public const string Profile = "Profile";
            public const string Activity = "Activity";
            public const string SharedCandidates = "Shared Candidates";
            public const string Shared_Candidates = "Shared Candidates";
            public const string JobsPosted = "Jobs Posted";
            public const string Contacts = "Contacts";
            public const string Task = "Tasks";
        }
        #endregion
        #region CrmContactStatus
        /// <summary>
        /// Connection states stored as numeric strings rather than enum values, so comparisons are
        /// text comparisons: the string "5" matches Connected, but the number 5 does not.
        /// </summary>
        public static class CrmContactStatus
        {
            public const string Connect = "1";
            public const string PendingApproval = "4";
            public const string Connected = "5";
        }
        #endregion
        #region CrmProfileType
        /// <summary>
        /// Profile sections numbered 0 to 8 in declared order, from Phone to Attachment.
        /// </summary>
        public enum CrmProfileType
        {
            Phone,
            Email,
            Address,
            Website,
            Owner,
            Organization,
            Tags,
            Attributes,
            Attachment
        }
        #endregion
        #region Details
        /// <summary>
        /// Detail kinds: 20 members numbered 0 to 19 in declared order, so Department is 0 and
        /// JobName is 19.
        /// </summary>
        public enum Details
        {
            Department,
            Location,
            Organization,
            Division,
            PostedOn,
            ClosedOn,
            CreatedBy,
            Industry,
            Function,
            Type,
            Position,
            Experience,
            Salary,
            Description,
            Date,
            InterviewType,
            Address,
            Map,
            TimeZone,
            JobName
        }
        #endregion
        #region DialogType
        /// <summary>
        /// Dialog type keys. Most are lower case, but REMOVE holds "Remove" and SET_PRIMARY holds
        /// "Set As Primary", so comparisons must match that exact case and spacing.
        /// </summary>
        public static class DialogType
        {
            public const string COMMENTS = "comment";
            public const string REVIEW = "review";
            public const string REMOVE = "Remove";
            public const string SET_PRIMARY = "Set As Primary";
            public const string SMS = "sms";
            public const string Email = "email";
            public const string Qs = "qs";
            public const string VQs = "vqs";
        }
        #endregion
        #region EditDelete
        /// <summary>
        /// Edit and delete actions in pairs. Each even value is an edit or send action and the odd
        /// value after it is its delete; for example SendSMS is 6 and DeleteSMS is 7.
        /// </summary>
        public enum EditDelete
        {
            CommentEdit,
            CommentDelete,
            ReviewEdit,
            ReviewDelete,
            SendEmail,
            DeleteEmail,
            SendSMS,
            DeleteSMS,
            SendQs,
            DeleteQs,
            SendVideoQs,
            DeleteVideoQs
        }
        #endregion
        #region ExceptionModule
        /// <summary>
        /// Areas an exception can be tagged with, numbered from Default at 0 to Contacts at 5.
        /// </summary>
        public enum ExceptionModule
        {
            Default,
            Candidate,
            Job,
            Interview,
            Template,
            Contacts
        }
        #endregion

        #region FilterCategory
        /// <summary>
        /// Filter group titles. HiringManager and Org hold "Hiring Manager" and "Organization",
        /// which differ from their member names.
        /// </summary>
        public static class FilterCategory
        {

            public const string Location = "Location";
            public const string Department = "Department";
            public const string Division = "Division";
            public const string Function = "Function";
            public const string HiringManager = "Hiring Manager";
            public const string Org = "Organization";

        }
        #endregion
        #region FilterLogic
        /// <summary>
        /// Lower-case words that join filter conditions.
        /// </summary>
        public static class FilterLogic
        {
            public const string LOGIC_AND = "and";

            public const string LOGIC_OR = "or";


        }
        #endregion
        #region FilterOperator
        /// <summary>
        /// Filter operator words: the long "equals" form, the short "eq" form, and "contains".
        /// </summary>
        public static class FilterOperater
        {
            public const string FILTER_OPERATOR = "equals";
            public const string FILTER_OPERATOR_EQ = "eq";

            public const string FILTER_OPERATOR_CONTAINS = "contains";
        }
        #endregion
        #region FilterProperty
        /// <summary>
        /// Field paths used in filters. Case and form differ between entries: lower camel dotted
        /// paths such as "jobApplications.statusId" sit beside PascalCase paths such as
        /// "JobLocation.Name". Some fields appear in both cases, such as "archived" and "Archived",
        /// or "companyId" and "CompanyId", so the spelling that matches each query has to be
        /// chosen.
        /// </summary>
        public static class FilterProperty
        {
            public const string PROPERTY_ARCHIVED = "archived";
            public const string PROPERTY_JOBS = "jobApplications.jobId";
            public const string PROPERTY_STATUS = "jobApplications.statusId";
            public const string PROPERTY_TAGS = "tags.name";
                        
            public const string PROPERTY_RATING = "scores.reviewScore";
            public const string PROPERTY_SOURCE = "candidateSourceId";
            
            /// <summary>
            /// The interview status path is PascalCase "Status", unlike the dotted PROPERTY_STATUS
            /// path.
            /// </summary>
            public const string PROPERTY_STATUS_INTERVIEW = "Status";
            
            public const string PROPERTY_Created_By = "CreatedBy";
            
            public const string PROPERTY_JOB_MANAGERS = "jobManagers";
            
            public const string PROPERTY_USERID = "userId";
            public const string PROPERTY_LIKES = "likes";
            public const string PROPERTY_LIKES_UserId = "Likes.UserId";
            
            public const string PROPERTY_ISContact = "IsContact";
            
            public const string PROPERTY_NAME = "Name";
            public const string PROPERTY_DESCRIPTION = "Description";
            public const string PROPERTY_DESIGNATION = "Designation";
            
            public const string PROPERTY_JOBLOCATION_NAME = "JobLocation.Name";
            public const string PROPERTY_FUNCTION_NAME = "Function.Name";
            public const string PROPERTY_DIVISION_NAME = "Divisions.Name";
            public const string PROPERTY_DEPT_NAME = "Department.Name";
            public const string PROPERTY_INDUSTRY_NAME = "Industry.Name";
            public const string PROPERTY_JOBTYPE_NAME = "JobType.Name";
            public const string PROPERTY_COMPANY_ID = "CompanyId";
            
            public const string PROPERTY_companyId = "companyId";
            /// <summary>
            /// PROPERTY_JOB_MANAGER_LIST holds the same text as PROPERTY_JOB_MANAGERS, and
            /// PROPERTY_JOBS_LIKES the same as PROPERTY_LIKES, so either name in a pair gives the
            /// same key.
            /// </summary>
            public const string PROPERTY_JOB_MANAGER_LIST = "jobManagers";
            public const string PROPERTY_USER_ID = "UserId";
            public const string PROPERTY_JOBS_LIKES = "likes";
            
            public const string PROPERTY_ARCHIVED_1 = "Archived";
            public const string PROPERTY_InterviewersId = "Interviewers.Id";
            public const string PROPERTY_DATE = "Date";
            public const string Tag = "Tags.Name";
            public const string AttributeType = "Attributes.TypeId";
            public const string AttributeValue = "Attributes.Value";
            public const string OrgId = "Organisation.Id";
            
            public const string TenantTimeZone = "TenantTimeZone";
            public const string EntityId = "entityId";
            public const string FilterBy = "filterBy";
        }
        #endregion
        #region FilterPropertyAggregate
        /// <summary>
        /// Lower-case id paths. The company entry adds a ".keyword" suffix to "companyId".
        /// </summary>
        public static class FilterPropertyAggregate
        {
            public const string PROPERTY_LOCATION_ID = "locations.id";
            public const string PROPERTY_DEPARTMENT_ID = "department.id";
            public const string PROPERTY_DIVISION_ID = "divisions.id";
            
            public const string PROPERTY_FUNCTION_ID = "function.id";
            
            public const string PROPERTY_COMPANY_ID_KEYWORD = "companyId.keyword";
        }
        #endregion
        #region FilterCategories
        /// <summary>
        /// Filter category titles; WorkExp and Lang hold "Work Experience" and "Language".
        /// </summary>
        public static class Filter_Categories
        {
            public const string Jobs = "Jobs";
            public const string Status = "Status";
            public const string Tags = "Tags";
            public const string Rating = "Rating";
            
            public const string Source = "Source";
            public const string Organization = "Organization";
            public const string Location = "Location";
            public const string Department = "Department";
            public const string Division = "Division";
            public const string Function = "Function";
            public const string HiringManager = "Hiring Manager";
            public const string WorkExp = "Work Experience";
            public const string Lang = "Language";
            
        }
        #endregion
        #region GDPRConsentStatus
        /// <summary>
        /// Consent stages numbered 0 to 4 in declared order, from NeedsConsent to Erased.
        /// </summary>
        public enum GDPRConsentStatus
        {
            NeedsConsent,
            ConsentRequested,
            ConsentGranted,
            RequestToDelete,
            Erased
        }
        #endregion
        #region IntercomEvents
        /// <summary>
        /// Event names in lower-case kebab form with the verb first, such as "sent-email". The
        /// contact events put "contact" after the verb, as in "sent-contact-email".
        /// </summary>
        public static class IntercomEvents
        {
            public const string NotificationsUpdated = "updated-notifications";

            public const string LoggedIn = "logged-in-mobile";

            public const string AddedComment = "added-comment";

            public const string TaskAdded = "added-task";

            public const string EmailSent = "sent-email";

            public const string SMSSent = "sent-sms";

            public const string InterviewScheduled = "scheduled-interview";

            public const string ReviewAdded = "added-review";

            public const string StatusChanged = "changed-status";

            public const string FavoriteAdded = "added-favorite";

            public const string TaskCompleted = "completed-task";

            public const string ViewedActivityFeed = "viewed-activity-feed";

            public const string JobCreated = "created-job";

            public const string JobPublished = "published-job";

            public const string LocationCreated = "created-location";

            public const string DepartmentCreated = "created-department";

            public const string ContactCommentAdded = "added-contact-comment";
            public const string ContactTaskAdded = "added-contact-task";
            public const string ContactTaskCompleted = "completed-contact-task";
            public const string ContactEmailSent = "sent-contact-email";
            public const string ContactSMSSent = "sent-contact-sms";

        }
        #endregion
        #region IntercomKeys
        /// <summary>
        /// Attribute keys in lower snake case. The count keys use plain plural nouns, so JobsCount
        /// is "jobs", not "jobs_count".
        /// </summary>
        public static class IntercomKeys
        {
            public const string AccountConfirmed = "account_confirmed";
            public const string CompanyWebsite = "company_website";
            public const string LinkedInPage = "linkedin_page";
            public const string FbPage = "facebook_page";
            public const string TwitterHandle = "twitter_handle";
            public const string OrganizationType = "organization_type";
            public const string Plan = "plan";
            public const string Industry = "industry";
            public const string CareersPortal = "careers_portal";
            public const string Address = "address";
            public const string Country = "country";
            public const string JobsCount = "jobs";
            public const string CandidatesCount = "candidates";
            public const string InterviewsCount = "interviews";
            public const string leadsCount = "leads";
            public const string ContactsCount = "contacts";
            public const string UserRole = "user_role";
            public const string CompanyAdmin = "company_admin";
            public const string SignedUpAt = "signed_up_at";
            public const string UpdatedAt = "updated_at";
        }
        #endregion
        #region  InterviewCategory
        /// <summary>
        /// Interview kinds numbered from All at 0 to Video at 3.
        /// </summary>
        public enum InterviewCategory
        {
            All,
            Single,
            Batch,
            Video

        }
        #endregion
        #region InterviewStatus
        /// <summary>
        /// Interview states start at 1, so Pending is 1, Completed is 6 and All is 7. A field of
        /// this type that was never set holds 0, which matches no member.
        /// </summary>
        public enum InterviewStatus
        {
            Pending = 1,
            Invited,
            Confirmed,
            Declined,
            InProgress,
            Completed,
            All
        }
        #endregion

        #region Belrelix Actions
        /// <summary>
        /// Lower-case action words; FAVOURITE and UNFAVOURITE hold "like" and "unlike".
        /// </summary>
        public static class BelrelixActions
        {
            public const string FAVOURITE = "like";
            public const string UNFAVOURITE = "unlike";
            public const string ARCHIVE = "archive";
            public const string RESTORE = "restore";
            public const string BLOCK = "block";
            public const string UNBLOCK = "unblock";

        }
        #endregion

        #region Belrelix Tabs
        /// <summary>
        /// Short list scope keys in lower case.
        /// </summary>
        public static class BelrelixTabs
        {
            public const string My = "my";
            public const string Fav = "fav";
            public const string All = "all";

            public const string JobCandidate = "jobcandidate";
        }
        #endregion

        #region ListType
        /// <summary>
        /// List scopes written capitalised; RadioBtnsText repeats All, Active and Closed with the
        /// same text.
        /// </summary>
        public static class ListType
        {

            public const string ALL = "All";
            public const string ACTIVE = "Active";
            public const string CLOSED = "Closed";

        }
        #endregion

        #region NavigationDrawerItems
        /// <summary>
        /// Navigation labels; Contact holds the plural "Contacts" and HelpCenter holds "Help
        /// Center" with a space.
        /// </summary>
        public static class NavigationDrawerItems
        {
            public const string Dashboard = "Dashboard";
            public const string Jobs = "Jobs";
            public const string Candidates = "Candidates";
            public const string Interviews = "Interviews";
            public const string Logout = "Logout";
            public const string Notifications = "Notifications";
            public const string HelpCenter = "Help Center";

            public const string Profile = "Profile";

            public const string CandidateImport = "Candidate Import";

            public const string Contact = "Contacts";
        }
        #endregion
        #region NotificationEntityType
        /// <summary>
        /// Entity kinds start at 1: Candidate 1, Job 2, Interview 3, Import 4,
        /// ExportCandidateCsvReport 5, Campaign 6, Contact 7, UserConnected 8.
        /// </summary>
        public enum NotificationEntityType
        {
            Candidate = 1,
            Job,
            Interview,
            Import,
            ExportCandidateCsvReport,
            Campaign,
            Contact,
            UserConnected
        }
        #endregion
        #region Priority
        /// <summary>
        /// Each value is set explicitly, from High at 1 to Low at 3, so a smaller number means a
        /// higher priority. Sorting Priority ascending, as SortUpcomigTask does, puts High first.
        /// </summary>
        public enum Priority
        {
            High = 1,
            Medium = 2,
            Low = 3
        }
        #endregion
        #region ProfileDetails
        /// <summary>
        /// Profile sections numbered 0 to 11 in declared order, from Source to ReferredBy.
        /// </summary>
        public enum ProfileDetails
        {
            Source,
            GDPR,
            Mobile,
            Email,
            Address,
            Candidate_Owner,
            Tags,
            Social_Profile,
            Education,
            Experience,
            References,
            ReferredBy
        }
        #endregion
        #region RadioBtnsText
        /// <summary>
        /// Radio button labels, capitalised.
        /// </summary>
        public static class RadioBtnsText
        {
            public const string All = "All";
            public const string Active = "Active";
            public const string Closed = "Closed";
            public const string Published = "Published";
            public const string Internal = "Internal";
            public const string Upcoming = "Upcoming";
            public const string Past = "Past";
            public const string Person = "Person";
            public const string Organization = "Organization";
        }
        #endregion
        #region ReminderEvent
        /// <summary>
        /// Reminder timing words; ReminderType gives the same three in the same order as numbers.
        /// </summary>
        public static class ReminderEvent
        {
            public const string Before = "Before";
            public const string After = "After";
            public const string On = "On";
        }
        #endregion
        #region ReminderTimeUnits
        /// <summary>
        /// Time units start at 1: Minutes 1, Hours 2, Days 3, in the same order as the
        /// ReminderUnits strings.
        /// </summary>
        public enum ReminderTimeUnits
        {
            Minutes = 1,
            Hours,
            Days
        }
        #endregion
        #region ReminderType
        /// <summary>
        /// Starts at 1 in the same order as ReminderEvent: Before 1, After 2, On 3.
        /// </summary>
        public enum ReminderType
        {
            Before = 1,
            After,
            On
        }
        #endregion
        #region ReminderUnits
        /// <summary>
        /// These texts equal the ReminderTimeUnits member names, so
        /// ReminderTimeUnits.Hours.ToString() returns "Hours", the same as ReminderUnits.Hours.
        /// </summary>
        public static class ReminderUnits
        {
            public const string Minutes = "Minutes";
            public const string Hours = "Hours";
            public const string Days = "Days";
        }
        #endregion
        #region ScheduleOptions
        /// <summary>
        /// Schedule choices stored as the sentences shown, such as "In 1 week" and "At a specific
        /// time".
        /// </summary>
        public static class ScheduleOptions
        {
            public const string OneWk = "In 1 week";
            public const string OneMn = "In 1 month";
            public const string OneHr = "In 1 hour";
            public const string FourHr = "In 4 hours";
            public const string Immediately = "Immediately";
            public const string Manually = "Manually";
            public const string Spec = "At a specific time";
            public const string TomMrng = "Tomorrow Morning";
        }
        #endregion
        #region SocialProfile
        /// <summary>
        /// Set explicitly from 0: Facebook 0, Twitter 1, LinkedIn 2.
        /// </summary>
        public enum SocialProfile
        {
            Facebook = 0,
            Twitter,
            LinkedIn
        }
        #endregion
        #region SortOptions
        /// <summary>
        /// Sort keys. Plain field names such as "firstName" carry no direction. Entries ending in
        /// "-asc" or "-desc" already have one of the SortOptionsType suffixes, and SortUpcomigTask
        /// joins two sorts with "~": Notification descending, then Priority ascending.
        /// </summary>
        public static class SortOptions
        {
            public const string SortLastApplied = "lastApplied";
            public const string SortLastModified = "modifiedDate";
            public const string SortFirstName = "firstName";
            public const string SortLastName = "lastName";
            public const string SortPostedDate = "PostedDate";
            public const string SortName = "Name";
            public const string SortDept = "Department.Name";
            public const string SortLocation = "JobLocation.Name";
            
            public const string SortDate = "StartDate";
            public const string SortVenue = "Venue";
            public const string SortId_Desc = "Id-desc";
            public const string SortStartDate_Asc = "StartDate-asc";
            public const string SortTimeStamp_Desc = "TimeStamp-desc";

            public const string SortOrgName_Asc = "Organisation.Name-asc";
            public const string SortId_Asc = "Id-asc";
            public const string SortLastApplied_Desc = "lastApplied-desc";
            public const string SortUpcomigTask = "Notification-desc~Priority-asc";
            public const string SortTitleAsync = "Title-asc";
            public const string SortByCreatedAt = "CreatedAt";
            
            public const string SortByFName = "Sort.FirstName";
            public const string SortByLName = "Sort.LastName";
            public const string SortByOrgs = "Sort.Organisation";
        }
        #endregion
        #region SortOptionsType
        /// <summary>
        /// Suffixes appended to a field name, so "Name" plus SortType_Desc gives "Name-desc".
        /// </summary>
        public static class SortOptionsType
        {
            public const string SortType_Desc = "-desc";
            public const string SortType_Asc = "-asc";
        }
        #endregion
        #region SortOrder
        /// <summary>
        /// Direction words without the leading dash that SortOptionsType adds.
        /// </summary>
        public static class SortOrder
        {
            public const string SortOrderAsc = "asc";
            public const string SortOrderDesc = "desc";
        }
        #endregion

    }
}
