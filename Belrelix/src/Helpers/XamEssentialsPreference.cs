/*
 * Keeps app settings and cached list state in the Xamarin.Essentials Preferences key-value store,
 * exposed through static properties. Each getter reads one key and returns a fixed default while
 * that key is absent, and each setter writes under the same key. Nothing is held in memory between
 * calls, so every read goes to Preferences. The Remove methods delete single keys, so the next
 * read yields the default again, while ClearAppData wipes the whole store.
 */
using Xamarin.Essentials;

namespace Belrelix.Helpers
{
    public class XamEssentialsPreference
    {
        /// <summary>
        /// Empty-string default, so an unset token, tab, player ID, push token or aggregate JSON
        /// reads back as "" rather than null.
        /// </summary>
        private static readonly string SettingsDefault = string.Empty;
        /// <summary>
        /// DateTime.Now is evaluated once, when the class is first initialised. An unset
        /// AppLaunchDate therefore returns that same local time on every read within the process,
        /// and a different time on the next launch.
        /// </summary>
        private static readonly System.DateTime DefaultDate = System.DateTime.Now;
        private static readonly string SettingsDefaultRB = "Active";
        private static readonly string SettingsDefault_JOBS_RB = "All";
        private static readonly string SettingsDefault_INTERVIEW_RB = "All";
        private static readonly bool SettingsDefaultBool = false;
        /// <summary>
        /// The contact alphabetical sort defaults to "desc" with no dash. The candidate and job
        /// sort types default to "-desc" and the interview sort type to "-asc", so the stored sort
        /// formats differ between lists.
        /// </summary>
        private static readonly string DefaultListSortOrder = "desc";
        private static readonly string SettingsDefault_CListSortOption = "lastApplied";
        private static readonly string SettingsDefault_CListSorttype = "-desc";
        private static readonly string SettingsDefault_JListSortOption = "PostedDate";
        private static readonly string SettingsDefault_JListSorttype = "-desc";
        /// <summary>
        /// The interview type filter is a string, so its default "0" is stored and returned as
        /// text, not as a number.
        /// </summary>
        private static readonly string SettingsDefault_INTERVIEW_TYPE = "0";
        private static readonly string SettingsDefault_IListSortOption = "StartDate";
        private static readonly string SettingsDefault_IListSorttype = "-asc";
        private static readonly bool DefaultNotificationSettings = true;
        /// <summary>
        /// Fallback of 0 for the unread count. It is not readonly, but inside this class it is only
        /// ever read.
        /// </summary>
        private static int UnreadNotificationCount = 0;
        private static readonly bool DefaultSettings = true;
        private static readonly bool IsNotificationOpend = false;
        /// <summary>
        /// The persisted key is the string value, not the field name. Changing a value orphans data
        /// already saved under the old key, and the getter then returns its default.
        /// </summary>
        private const string BearerTokenKey = "BearerToken_Key";
        private static readonly string SettingsDefault_ContactListSortOption = "CreatedAt";

        private const string SelectedCandidateTabKey = "SelectedCandidateTab_Key";
        private const string SelectedCandidateFilterRBKey = "SelectedCandidateFilterRB_Key";
        private const string ShowArchivedKey = "ShowArchived_Key";
        private const string ReviewHolder = "ReviewHolder_Key";
        private const string AggregateJSONKey = "AggregateJson_Key";
        private const string CList_SortOptionsRBKey = "CList_SortOptionsRBKey";
        private const string CList_SortTypeRBKey = "CList_SortTypeRBKey";

        private const string SelectedJobTabKey = "SelectedJobTab_Key";
        private const string Aggregate_Jobs_JSONKey = "Aggregate_Jobs_Json_Key";
        private const string ShowArchivedJobsKey = "ShowArchived_Jobs_Key";
        private const string SelectedJobFilterRBKey = "SelectedJobFilterRB_Key";
        private const string JList_SortOptionsRBKey = "JList_SortOptionsRBKey";
        private const string JList_SortTypeRBKey = "JList_SortTypeRBKey";

        private const string ArchivedInterviewKey = "Archived_Interview_Key";
        private const string AggregateJSONInterviewKey = "AggregateJson_Interview_Key";
        private const string SelectedInterviewFilterRBKey = "SelectedInterviewFilterRB_Key";
        private const string InterviewTypeIdFilterKey = "InterviewTypeIdFilterKey";
        private const string SelectedInterviewTabKey = "SelectedInterviewTab_Key";
        private const string IList_SortOptionsRBKey = "IList_SortOptionsRBKey";
        private const string IList_SortTypeRBKey = "IList_SortTypeRBKey";

        private const string Notify = "Notify";
        private const string UnreadNotificationCountKey = "UnreadNotificationCount_Key";
        private const string PlayerId = "PlayerId";
        private const string PushToken = "PushToken";
        /// <summary>
        /// AppLaunchDateKey backs the string AppRateLaunchDate, while AppLaunchedKey backs the
        /// DateTime AppLaunchDate. Keep this pairing in mind when editing either.
        /// </summary>
        private const string AppLaunchDateKey = "AppLaunchDate_Key";
        private const string FirstTimeAppLaunchedKey = "FirstTimeAppLaunched_Key";
        private const string AppLaunchedKey = "AppLaunched_Key";
        private const string NotificationOpenedKey = "NotificationOpenedKey";

        private const string SelectedContactTabKey = "SelectedContactTab_Key";
        private const string ContactListFilterRBKey = "ContactListFilterRBKey";
        private const string ContactListSortByKey = "ContactListSortByKey";
        /// <summary>
        /// Public unlike the other keys, so other code can read or remove this entry directly.
        /// Because it is a const, callers compile its value in and must be rebuilt if it changes.
        /// </summary>
        public const string ContactListSortByAlphaKey = "ContactListSortByAlphaKey";
        private const string AggregateContactKey = "AggregateContactKey";
        private const string ContactSelectedFilterTypeKey = "ContactSelectedFilterTypeKey";

        /// <summary>
        /// Returns "" until set, and ClearAppData erases it together with every other key.
        /// </summary>
        public static string BearerToken {
            get => Preferences.Get(BearerTokenKey, SettingsDefault);
            set => Preferences.Set(BearerTokenKey, value);
        }

        public static string SelectedCandidateTab {
            get => Preferences.Get(SelectedCandidateTabKey, SettingsDefault);
            set => Preferences.Set(SelectedCandidateTabKey, value);
        }
        /// <summary>
        /// Defaults to "Active". After RemoveSelectedCandidateFilterRadioBtn the getter returns
        /// "Active" again.
        /// </summary>
        public static string SelectedCandidateFilterRadioBtn {
            get => Preferences.Get(SelectedCandidateFilterRBKey, SettingsDefaultRB);
            set => Preferences.Set(SelectedCandidateFilterRBKey, value);
        }
        public static bool ArchivedSwitch {
            get => Preferences.Get(ShowArchivedKey, SettingsDefaultBool);
            set => Preferences.Set(ShowArchivedKey, value);
        }
        /// <summary>
        /// The JSON is stored and returned as an opaque string. This class neither parses nor
        /// validates it.
        /// </summary>
        public static string CandidateAggregateJson {
            get => Preferences.Get(AggregateJSONKey, SettingsDefault);
            set => Preferences.Set(AggregateJSONKey, value);
        }
        
        /// <summary>
        /// Deleting the key makes ArchivedSwitch read false through SettingsDefaultBool. The
        /// difference from setting false is only that no entry remains.
        /// </summary>
        public static void RemoveShowArchive()
        {
            Preferences.Remove(ShowArchivedKey);
        }

        public static void RemoveSelectedCandidateFilterRadioBtn()
        {
            Preferences.Remove(SelectedCandidateFilterRBKey);
        }

        public static void RemoveCandidateAggregateJson()
        {
            Preferences.Remove(AggregateJSONKey);
        }

        public static string SortOptionCList {
            get => Preferences.Get(CList_SortOptionsRBKey, SettingsDefault_CListSortOption);
            set => Preferences.Set(CList_SortOptionsRBKey, value);
        }

        public static string SortTypeOptionCList {
            get => Preferences.Get(CList_SortTypeRBKey, SettingsDefault_CListSorttype);
            set => Preferences.Set(CList_SortTypeRBKey, value);
        }

        /// <summary>
        /// Defaults to true through DefaultSettings, unlike the archive switches, which default to
        /// false.
        /// </summary>
        public static bool ReviewViewHolder {
            get => Preferences.Get(ReviewHolder, DefaultSettings);
            set => Preferences.Set(ReviewHolder, value);
        }

        public static string SelectedJobTab
        {
            get => Preferences.Get(SelectedJobTabKey, SettingsDefault);
            set => Preferences.Set(SelectedJobTabKey, value);
        }

        public static string JobsAggregateJson
        {
            get => Preferences.Get(Aggregate_Jobs_JSONKey, SettingsDefault);
            set => Preferences.Set(Aggregate_Jobs_JSONKey, value);
        }

        public static void RemoveJobsAggregateJson()
        {
            Preferences.Remove(Aggregate_Jobs_JSONKey);
        }

        /// <summary>
        /// Defaults to "All". RemoveSelectedJobFilterRadioBtn below restores that default.
        /// </summary>
        public static string SelectedJobsFilterRadioBtn
        {
            get => Preferences.Get(SelectedJobFilterRBKey, SettingsDefault_JOBS_RB);
            set => Preferences.Set(SelectedJobFilterRBKey, value);
        }
        public static void RemoveSelectedJobFilterRadioBtn()
        {
            Preferences.Remove(SelectedJobFilterRBKey);
        }
        /// <summary>
        /// Defaults to false, and RemoveShowArchiveJobs returns it to false by deleting the key.
        /// </summary>
        public static bool ArchivedJobsSwitch {
            get => Preferences.Get(ShowArchivedJobsKey, SettingsDefaultBool);
            set => Preferences.Set(ShowArchivedJobsKey, value);
        }
        public static void RemoveShowArchiveJobs()
        {
            Preferences.Remove(ShowArchivedJobsKey);
        }
        public static string SortOptionJList {
            get => Preferences.Get(JList_SortOptionsRBKey, SettingsDefault_JListSortOption);
            set => Preferences.Set(JList_SortOptionsRBKey, value);
        }

        public static string SortTypeOptionJList {
            get => Preferences.Get(JList_SortTypeRBKey, SettingsDefault_JListSorttype);
            set => Preferences.Set(JList_SortTypeRBKey, value);
        }

        /// <summary>
        /// Reads false until set. RemoveArchivedSwitchInterview restores that default.
        /// </summary>
        public static bool ArchivedInterviewSwitch
        {
            get => Preferences.Get(ArchivedInterviewKey, SettingsDefaultBool);
            set => Preferences.Set(ArchivedInterviewKey, value);
        }
        public static void RemoveArchivedSwitchInterview()
        {
            Preferences.Remove(ArchivedInterviewKey);
        }

        /// <summary>
        /// Defaults to "All", the same default as the jobs filter.
        /// </summary>
        public static string InterviewFilterRadioBtn
        {
            get => Preferences.Get(SelectedInterviewFilterRBKey, SettingsDefault_INTERVIEW_RB);
            set => Preferences.Set(SelectedInterviewFilterRBKey, value);
        }
        public static void RemoveInterviewFilterRadioBtn()
        {
            Preferences.Remove(SelectedInterviewFilterRBKey);
        }

        public static string InterviewAggregateJson
        {
            get => Preferences.Get(AggregateJSONInterviewKey, SettingsDefault);
            set => Preferences.Set(AggregateJSONInterviewKey, value);
        }
        public static void RemoveAggregateJSONInterview()
        {
            Preferences.Remove(AggregateJSONInterviewKey);
        }

        /// <summary>
        /// Reads "0" until set or after RemoveInterviewTypeId.
        /// </summary>
        public static string InterviewTypeId
        {
            get => Preferences.Get(InterviewTypeIdFilterKey, SettingsDefault_INTERVIEW_TYPE);
            set => Preferences.Set(InterviewTypeIdFilterKey, value);
        }
        public static void RemoveInterviewTypeId()
        {
            Preferences.Remove(InterviewTypeIdFilterKey);
        }

        public static string SelectedInterviewTab
        {
            get => Preferences.Get(SelectedInterviewTabKey, SettingsDefault);
            set => Preferences.Set(SelectedInterviewTabKey, value);
        }

        public static string SortOptionIList
        {
            get => Preferences.Get(IList_SortOptionsRBKey, SettingsDefault_IListSortOption);
            set => Preferences.Set(IList_SortOptionsRBKey, value);
        }

        public static string SortTypeOptionIList
        {
            get => Preferences.Get(IList_SortTypeRBKey, SettingsDefault_IListSorttype);
            set => Preferences.Set(IList_SortTypeRBKey, value);
        }

        /// <summary>
        /// Reads true until explicitly set to false.
        /// </summary>
        public static bool NotificationSettings {
            get => Preferences.Get(Notify, DefaultNotificationSettings);
            set => Preferences.Set(Notify, value);
        }
        public static string PlayerID {
            get => Preferences.Get(PlayerId, SettingsDefault);
            set => Preferences.Set(PlayerId, value);
        }
        public static string Push_Token {
            get => Preferences.Get(PushToken, SettingsDefault);
            set => Preferences.Set(PushToken, value);
        }
        /// <summary>
        /// Falls back to UnreadNotificationCount (0). The setter stores any int, including negative
        /// values, without clamping.
        /// </summary>
        public static int UnreadNotificationsCount {
            get => Preferences.Get(UnreadNotificationCountKey, UnreadNotificationCount);
            set => Preferences.Set(UnreadNotificationCountKey, value);
        }

        /// <summary>
        /// Reads false until set, through IsNotificationOpend.
        /// </summary>
        public static bool NotificationOpend {
            get => Preferences.Get(NotificationOpenedKey, IsNotificationOpend);
            set => Preferences.Set(NotificationOpenedKey, value);
        }

        /// <summary>
        /// The default "my" is an inline literal rather than a field, so it has to be changed here.
        /// </summary>
        public static string SelectedContactTab
        {
            get => Preferences.Get(SelectedContactTabKey, "my");
            set => Preferences.Set(SelectedContactTabKey, value);
        }

        /// <summary>
        /// The default "Person" is also inline.
        /// </summary>
        public static string ContactListFilterRadioBtn
        {
            get => Preferences.Get(ContactListFilterRBKey, "Person");
            set => Preferences.Set(ContactListFilterRBKey, value);
        }

        /// <summary>
        /// Defaults to "CreatedAt" through SettingsDefault_ContactListSortOption.
        /// </summary>
        public static string SortByContactList
        {
            get => Preferences.Get(ContactListSortByKey, SettingsDefault_ContactListSortOption);
            set => Preferences.Set(ContactListSortByKey, value);
        }

        /// <summary>
        /// Uses the public key constant and defaults to "desc".
        /// </summary>
        public static string SortByAlphaContactList
        {
            get => Preferences.Get(ContactListSortByAlphaKey, DefaultListSortOrder);
            set => Preferences.Set(ContactListSortByAlphaKey, value);
        }

        /// <summary>
        /// An opaque JSON string, "" when absent. RemoveContactsAggregateJson below deletes it.
        /// </summary>
        public static string ContactsAggregateJson
        {
            get => Preferences.Get(AggregateContactKey, SettingsDefault);
            set => Preferences.Set(AggregateContactKey, value);
        }

        public static void RemoveContactsAggregateJson()
        {
            Preferences.Remove(AggregateContactKey);
        }
        public static string ContactSelectedFilterType
        {
            get => Preferences.Get(ContactSelectedFilterTypeKey, SettingsDefault);
            set => Preferences.Set(ContactSelectedFilterTypeKey, value);
        }

        /// <summary>
        /// Kept as a string rather than a DateTime, so it reads "" until set and any date parsing
        /// is left to the caller.
        /// </summary>
        public static string AppRateLaunchDate {
            get => Preferences.Get(AppLaunchDateKey, SettingsDefault);
            set => Preferences.Set(AppLaunchDateKey, value);
        }
        /// <summary>
        /// A DateTime setting whose unset value is DefaultDate, the class-initialisation time.
        /// </summary>
        public static System.DateTime AppLaunchDate {
            get => Preferences.Get(AppLaunchedKey, DefaultDate);
            set => Preferences.Set(AppLaunchedKey, value);
        }
        /// <summary>
        /// Reads true until set to false, and reads true again after ClearAppData removes the key.
        /// </summary>
        public static bool FirstTimeAppLaunched {
            get => Preferences.Get(FirstTimeAppLaunchedKey, DefaultSettings);
            set => Preferences.Set(FirstTimeAppLaunchedKey, value);
        }

        /// <summary>
        /// Clears the whole default Preferences store, not only the keys declared here. That
        /// includes the bearer token, push and player IDs, cached JSON, filters and launch flags,
        /// so afterwards every getter returns its default.
        /// </summary>
        public static void ClearAppData() {
            Preferences.Clear();
        }
    }
}
