/*
 * Gathers app-wide constants and shared values: numeric codes for list row and activity kinds,
 * request codes, page sizes, user-facing messages, broadcast action names and default times. The
 * const members are fixed at compile time. The static fields are plain writable globals that any
 * code can read or change, so the bool ones can carry state from one part of the app to another.
 */
namespace Belrelix
{
    using System;
    public static class Constants
    {
        /// <summary>
        /// Values overlap between groups: TYPE_EDU to TYPE_VIDEO_QS reuse 1 to 12, and
        /// TYPE_Template and TYPE_TEMPLATE_LIST equal TYPE_HEADER and TYPE_ITEM_LANG, so a code
        /// should only be compared with constants from its own group.
        /// </summary>
        public const int TYPE_HEADER = 1;
        public const int TYPE_ITEM = 2;
        public const int TYPE_ITEM_LANG = 3;
        public const int TYPE_ITEM_SUMMARY = 4;
        public const int TYPE_ADDREVIEWCOMMENT = 5;
        public const int TYPE_SHOW_ALL = 6;
        public const int TYPE_EDU = 1;
        public const int TYPE_WK_EXP = 2;
        public const int TYPE_REF = 3;
        public const int TYPE_ATTACHMENTS = 4;
        public const int TYPE_ATTRIBUTES = 5;
        public const int TYPE_JOB_MANAGERS = 6;
        public const int TYPE_LANG_HEADER = 7;
        public const int TYPE_LANG = 8;
        public const int TYPE_JOB = 9;
        public const int TYPE_REVIEW_CRITERIA = 10;
        public const int TYPE_Template = 1;
        public const int TYPE_QS = 11;
        public const int TYPE_VIDEO_QS = 12;
        public const int TYPE_TEMPLATE_LIST = 3;
        /// <summary>
        /// Item and loading view kinds, 0 and 1; the activity codes below have their own loading
        /// value, 100, set well above them.
        /// </summary>
        public const int VIEW_TYPE_ITEM = 0;
        public const int VIEW_TYPE_LOADING = 1;
        /// <summary>
        /// Activity kinds run 1 to 18 and then jump to 21 and 22; 19 and 20 are not assigned here,
        /// and 100 is kept for the loading row.
        /// </summary>
        public const int ACTIVITY_VIEW_INTERVIEW = 1;
        public const int ACTIVITY_VIEW_NOTE = 2;
        public const int ACTIVITY_VIEW_STATUS = 3;
        public const int ACTIVITY_VIEW_EMAIL = 4;
        public const int ACTIVITY_VIEW_REVIEW = 5;
        public const int ACTIVITY_VIEW_TODO = 6;
        public const int ACTIVITY_VIEW_REGISTERED = 7;
        public const int ACTIVITY_VIEW_INTERVIEWREPLY = 8;
        public const int ACTIVITY_VIEW_SHARE = 9;
        public const int ACTIVITY_VIEW_JOB = 10;
        public const int ACTIVITY_VIEW_SMS = 11;
        public const int ACTIVITY_VIEW_EEOC = 12;
        public const int ACTIVITY_VIEW_SOURCED = 13;
        public const int ACTIVITY_VIEW_REFERENCE = 14;
        public const int ACTIVITY_VIEW_CAMPAIGN = 15;
        public const int ACTIVITY_VIEW_QUESTIONNAIRE = 16;
        public const int ACTIVITY_VIEW_GDPR_ERASED = 17;
        public const int ACTIVITY_VIEW_VIDEO_QUESTIONNAIRE = 18;
        public const int ACTIVITY_VIEW_SNOOZED = 21;
        public const int ACTIVITY_VIEW_OWNER = 22;
        public const int ACTIVITY_VIEW_TYPE_LOADING = 100;
        /// <summary>
        /// Being const, the value is compiled into each place that uses it, so changing it needs a
        /// rebuild of every assembly that reads it.
        /// </summary>
        public const bool SHOW_ARCHIVED = false;
        public const int REQUEST_CODE_0 = 0;
        public const int REQUEST_CODE_1 = 1;
        public const int REQUEST_CODE_2 = 2;
        public const int REQUEST_CODE_3 = 3;
        public const int REQUEST_CODE_4 = 4;
        public const int REQUEST_CODE_5 = 5;
        /// <summary>
        /// Has a space on each side, so it can go straight between two strings without extra
        /// padding.
        /// </summary>
        public const string BulletPoint = " • ";
        public const string Email = "Email";
        public const string Sms = "SMS";
        public const string Questionnaire = "Questionnaire";
        public const string VideoScreeningQuest = "Video Screening";
        public const string JobPortalName = "jobsite";
        /// <summary>
        /// The leading and trailing spaces are part of the value, so a comparison with a trimmed
        /// string won't match.
        /// </summary>
        public const string Pending = " Pending ";
        /// <summary>
        /// Static fields with no initializer start at 0 and keep whatever value any caller assigned
        /// last.
        /// </summary>
        public static int Deeplink_Candidate_Id;
        public static int Height_Attachment;
        public const string FileUpload = "FileUpload";
        public const string Header = "Header";
        public static string TAG = "BelrelixV2";
        public static string LOGGED_IN = "Successfully logged in to Belrelix";
        public static string LOGGED_OUT = "Successfully logged out from Belrelix";
        public static string LOGGED_OUT_CL = "Your current session was terminated as you have logged in on another device.";
        public static string AUTH_LOADING = "Authenticating... Please wait...";
        public static string LOADING = "Loading... Please wait... ";
        public static string UploadingDocument = "Uploading document... Please wait... ";
        public static string CONNECTION_MESG = "Internet connection not available";
        public static string TIMEOUT_ERROR = "Something went wrong please try again later";
        /// <summary>
        /// Starts empty and, being static and writable, keeps any assigned tag until another
        /// assignment replaces it or the process ends.
        /// </summary>
        public static string TAGActivityFragment = string.Empty;
        public static bool RELOAD_CRM_ACTIVITY = false;
        public static bool RELOAD_CRM_PROFILE = false;
        public static bool RELOAD_CRM_TASK = false;
        /// <summary>
        /// Status codes are kept as strings, so they compare with textual status values, not with
        /// numeric ones.
        /// </summary>
        public static string STATUS_CODE_429 = "429";
        public static string STATUS_CODE_403 = "403";
        public static string STATUS_CODE_404 = "404";
        public static string STATUS_CODE_409 = "409";
        public static string SWITCH_MESG = "Enabling this switch will show all the archived entries under each category";
        public static string SWITCH_PRIVACY_COMMENT_MESG = "Enabling this switch will let you to choose an audience who can view this comment";
        public static string SWITCH_NOTIFY_ME = "Enable this switch to get notifications on this task";
        public static string SWITCH_TASK = "Enabling this switch would show pending and completed tasks.";
        /// <summary>
        /// Page sizes exist both as ints and as strings; PAZE_SIZE and PAZE_SIZE10 both hold "10",
        /// the same as PAZE_SIZE_10, so changing that size means changing each copy.
        /// </summary>
        public static int PAZE_SIZE_3 = 3;
        public static int PAZE_SIZE_5 = 5;
        public static int PAZE_SIZE_9 = 9;
        public static int PAZE_SIZE_10 = 10;
        public static int PAZE_SIZE_20 = 20;
        public static string PAZE_SIZE = "10";
        public static int PAZE_SIZE_50 = 50;
        public const int DEFAULT_ZERO = 0;
        public static string PAZE_SIZE10 = "10";
        public static string ACTION_RECEIVER = "com.belrelix.app.BelrelixBroadcastReceiver";
        public static string ACTION_RECEIVER_JOBS = "com.belrelix.app.BelrelixBroadcastReceiver.jobs";
        public static string ACTION_RECEIVER_NOTIFICATION_SETTINGS = "com.belrelix.app.BelrelixBroadcastReceiver.notifications";
        public static string ACTION_RECEIVER_INT_CAND_LIST = "com.belrelix.app.BelrelixBroadcastReceiver.int_cand_list";
        public static string ACTION_DATE_TIME_RECEIVER = "com.belrelix.app.BelrelixBroadcastReceiver.date_time";
        public static int HANDLER_DELAY = 1000;
        public static int COMMENT_SECTION = 1;
        public static string ENTITY_CANDIDATE = "candidate";
        public static string JOB_LIMIT_ERROR = "Oops! Seems you have run out of Job Openings.";
        public static string JOB_LIMIT_ERROR_MESG = "You have already exhausted the active job openings available on your current subscription plan.To continue posting more jobs, kindly upgrade to a higher plan.";
        public static string TEMPLATE_TYPE_1 = "1";
        /// <summary>
        /// Two spellings of the same default slot: lowercase am/pm with a leading zero, and
        /// uppercase AM/PM without one; use the pair that matches the format being parsed or shown.
        /// </summary>
        public static string START_TIME = "09:00 am";
        public static string END_TIME = "10:00 am";
        public static string sTART_TIME = "9:00 AM";
        public static string eND_TIME = "10:00 AM";
        public static string CAT_SINGLE = "Single";
        public static string VIDEO_SCREENING = "Video Screening";
        /// <summary>
        /// These flags start false and are plain writable statics, so a value set in one place
        /// stays visible everywhere until something resets it.
        /// </summary>
        public static bool FLAG_FINISH_ACTIVITY = false;
        public static bool RELOAD_CANDIDATE_DETAILS = false;
        public static bool NEXT_HOUR = false;
        public static bool RELOAD_INTERVIEW_DETAILS = false;
        public static bool INTERVIEW_CREATED = false;
        public static bool EDITREVIEW = false;
        public static bool ReloadContactList = false;
        public static bool FilterAppliedContactList = false;
        public static bool ReloadContactDetails = false;
        public static bool ReloadInterviewList = false;
        public static string PACKAGE_FACEBOOK = "com.facebook.katana";
        public static string PACKAGE_TWITTER = "com.twitter.android";
        public static string PACKAGE_LINKEDIN = "com.linkedin.android";
        public static bool isActiveSubscription = false;
        public static string COLOR_BAR_CHART = "#50E3C2";
        public static string VIEW_MORE = "View more";
        public static string VIEW_LESS = "View less";
        public static int MIN_LINES = 3;
        /// <summary>
        /// Upper bounds held as text, 60 for minutes and 24 for hours; MINUTE_COUNT and HOURS_COUNT
        /// hold the same numbers as ints.
        /// </summary>
        public static string MintMaxValue = "60";
        public static string HourMaxValue = "24";
        /// <summary>
        /// Category codes 1 to 3; the third is spelled Worlflow, and callers must use that
        /// spelling.
        /// </summary>
        public static int General = 1;
        public static int Interview = 2;
        public static int Worlflow = 3;
        public static string INITIAL_REMINDER_VALUE = "1";
        public static int MEDIUM = 1;
        public static string REMINDER_DEFAULT_VALUE = "1";
        public static int MINUTE_COUNT = 60;
        public static int HOURS_COUNT = 24;
        /// <summary>
        /// Days in a year for DateTimeFormater.TimeAgo and TimeScheduledIn.
        /// </summary>
        public static int DAYS_COUNT = 365;
        public static string DeeplinksFragment = string.Empty;
        public static string NoCandidate = "No Candidate Availabe";
        public static string File = "File";
        public static bool isCandBroadcast = false;
        public static bool isJobBroadcast = false;
    }
}
