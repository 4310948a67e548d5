/*
 * Wraps the interview endpoints of a remote API behind a lazily created singleton. It builds
 * relative URLs under "interviews/" and passes each HTTP call to the shared ApiService instance:
 * detail and lookup reads use GetAsync, scheduling and list queries use PostAsync, status changes
 * use PutAsync and removals use DeleteAsync. Helper methods turn saved preferences and the current
 * user into indexed "f[i][...]" filter keys, either as a form dictionary or as a query-string
 * fragment, and callers pass the result into the list methods. The only state kept is the base
 * path and the ApiService reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Belrelix.DTO;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Interviews;
using Belrelix.Utility;
using Newtonsoft.Json;

namespace Belrelix.Services
{
    public class InterviewsService
    {
        private readonly ApiService _apiService;

        private static InterviewsService _Instance;
        /// <summary>
        /// The constructor is private, so this getter is the only way to obtain the service. It
        /// creates the instance on first access and returns the same one afterwards.
        /// </summary>
        public static InterviewsService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new InterviewsService();
                }
                return _Instance;
            }
        }
        /// <summary>
        /// Every request URL starts with this prefix, so it ends in a slash and the methods append
        /// only the rest of the path.
        /// </summary>
        private string _apiUrl = "interviews/";

        private InterviewsService()
        {
            _apiService = ApiService.Instance;
        }

        /// <summary>
        /// The dictionary is posted as a list of key/value pairs. SetInterviewFilter or
        /// InterviewListParams are meant to build it.
        /// </summary>
        public async Task<DataRequest<InterviewList>> GetInterviewsByFilter(Dictionary<string, string> interviewData)
        {
            string strInterviewUrl = _apiUrl+"list/mobile";
            return await _apiService.PostAsync<DataRequest<InterviewList>>
            (strInterviewUrl, interviewData.ToList());
        }

        /// <summary>
        /// The whole view model is serialized to JSON and posted to the bare base path. The
        /// server's reply is read back as the same type.
        /// </summary>
        public async Task<CreateInterviewVM> ScheduleInterview(CreateInterviewVM _params)
        {
            string strInterviewUrl = _apiUrl;
            string jsonParams = JsonConvert.SerializeObject(_params);
            return await _apiService.PostAsync<CreateInterviewVM>(strInterviewUrl, jsonParams);
        }

        public async Task<List<LookupVM>> GetInterviewCategories()
        {
            string strInterviewUrl = _apiUrl + "categories";
            return await _apiService.GetAsync<List<LookupVM>>(strInterviewUrl);
        }

        public async Task<InterviewDetails> GetInterviewDetails(int interviewId)
        {
            // For example, interviewId 42 gives "interviews/42/detail".
            string strInterviewUrl = _apiUrl + interviewId + "/detail";
            return await _apiService.GetAsync<InterviewDetails>(strInterviewUrl);
        }

        /// <summary>
        /// When type is 0, filterFormed is ignored. Any other type appends it after "&amp;", so it
        /// should be a ready-made query fragment such as the one BatchInterviewCandidateListFilter
        /// returns. If filterFormed is empty, the URL ends in a bare "&amp;". The sort and filter
        /// values are inserted exactly as passed.
        /// </summary>
        public async Task<DataRequest<InterviewCandidateList>> GetInterviewCandidateList(int interviewId, string sort, string filter, int type,string filterFormed)
        {
            string strInterviewUrl;
            if (type == 0)
            {
                strInterviewUrl = _apiUrl + interviewId + "/interviewcandidatelist" + "?sort=" + sort + "&filter=" + filter;
            }
            else
            {
                strInterviewUrl = _apiUrl + interviewId + "/interviewcandidatelist" + "?sort=" + sort + "&filter=" + filter +"&"+filterFormed;
            }
            return await _apiService.GetAsync<DataRequest<InterviewCandidateList>>(strInterviewUrl);
        }

        public async Task<CandidateDetails> GetInterviewCandidateDetails(int interviewId)
        {
            string strInterviewUrl = _apiUrl + interviewId + "/candidatedetail";
            return await _apiService.GetAsync<CandidateDetails>(strInterviewUrl);
        }

        public async Task<StatusUpdate> Archive_RestoreInterview(int interviewId, string type)
        {
            // The type string becomes the last path segment, so it chooses the action performed on
            // the server. The PUT is sent with an empty body.
            string strInterviewUrl = _apiUrl + interviewId + "/" + type;
            return await _apiService.PutAsync<StatusUpdate>(strInterviewUrl, string.Empty);
        }

        public async Task<StatusUpdate> DeleteInterview(int interviewId)
        {
            string strInterviewUrl = _apiUrl + interviewId;
            return await _apiService.DeleteAsync<StatusUpdate>(strInterviewUrl);
        }

        /// <summary>
        /// The status parameters travel as a JSON body. The method returns nothing.
        /// </summary>
        public async Task ChangeInterviewStatus(ChangeInterviewStatusParams statusParams)
        {
            string strInterviewUrl = _apiUrl + "candidate/status";
            string jsonParams = JsonConvert.SerializeObject(statusParams);
            await _apiService.PutAsync(strInterviewUrl, jsonParams);
        }

        /// <summary>
        /// Unlike DeleteInterview, this path goes through "candidates/" and takes the
        /// candidate-interview id, not the interview id.
        /// </summary>
        public async Task DeleteInterviewCandidate(int candidateInterviewId)
        {
            string strInterviewUrl = _apiUrl + "candidates/" + candidateInterviewId;
            await _apiService.DeleteAsync(strInterviewUrl);
        }


        /// <summary>
        /// Filter groups are numbered by countIndex, so each group that is added gets the next free
        /// index and the keys never collide with Dictionary.Add. For example, with the "All" list,
        /// isArchived false and tab "my", this gives f[0] for Date eq date, f[1] for Archived eq
        /// "false", and f[2] for two conditions on the current user. When isArchived is true, no
        /// archive condition is sent at all. Equals is called on selectedTab, so it must not be
        /// null.
        /// </summary>
        public Dictionary<string, string> SetInterviewFilter(int pageStart, string selectedTab, string date, bool isArchived)
        {
            string isSelectedType = XamEssentialsPreference.InterviewFilterRadioBtn;
            var interviewData = new Dictionary<string, string>
                     {
                         { ListFilterKeys.Sort,XamEssentialsPreference.SortOptionIList +
                             XamEssentialsPreference.SortTypeOptionIList},
                         {ListFilterKeys.Page, Convert.ToString(pageStart)},
                         {ListFilterKeys.PageSize, Constants.PAZE_SIZE},
                         {ListFilterKeys.Group, ""},
                         {ListFilterKeys.Filter, ""},
                         { ListFilterKeys.List, isSelectedType},
                         {ListFilterKeys.Category,XamEssentialsPreference.InterviewTypeId}
                     };
            int countIndex = 0;

            if (!string.IsNullOrEmpty(isSelectedType))
            {
                // The date condition is added only for the "All" and "Closed" lists. Other
                // non-empty selections send no date.
                if (isSelectedType.Equals("All") || isSelectedType.Equals("Closed"))
                {
                    interviewData.Add("f[" + countIndex + "][L]", "or");
                    interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][P]"), "Date");
                    interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][O]"), "eq");
                    interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][V]"), date);
                    countIndex++;
                }
            }

            if (!isArchived)
            {
                interviewData.Add("f[" + countIndex + "][L]", "or");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][P]"), "Archived");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][O]"), "eq");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][V]"), Convert.ToString(isArchived).ToLower());
                countIndex++;
            }

            // This group holds two conditions under "or", so an interview matches if the user is
            // among its interviewers or is its UserId. countIndex is not advanced here because
            // this is the last group.
            if (selectedTab.Equals("my"))
            {
                interviewData.Add("f[" + countIndex + "][L]", "or");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][P]"), "Interviewers.Id");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][O]"), "contains");
                interviewData.Add(("f[" + countIndex + "][F][" + 0 + "][V]"), UserData.GetCurrentUserId().ToString());

                interviewData.Add(("f[" + countIndex + "][F][" + 1 + "][P]"), "UserId");
                interviewData.Add(("f[" + countIndex + "][F][" + 1 + "][O]"), "eq");
                interviewData.Add(("f[" + countIndex + "][F][" + 1 + "][V]"), UserData.GetCurrentUserId().ToString());
            }
            return interviewData;
        }

        /// <summary>
        /// Returns true only when the saved type id is non-empty and either differs from "0" or the
        /// archive switch is on. A null or empty type id gives false even when the switch is on.
        /// </summary>
        public bool ShowHideResetBtn()
        {
            string strInterviewTypeId = XamEssentialsPreference.InterviewTypeId;
            bool blnArchiveSwitch = XamEssentialsPreference.ArchivedInterviewSwitch;
            bool isClearOrFilterBtn = false;
            if (!string.IsNullOrEmpty(strInterviewTypeId))
            {
                if ((strInterviewTypeId != "0") || blnArchiveSwitch)
                {
                    isClearOrFilterBtn = true;
                }
                else
                {
                    isClearOrFilterBtn = false;
                }
            }
            return isClearOrFilterBtn;
        }

        public string BatchInterviewCandidateListFilter(int PipelineStageId)
        {
            string strBatchFilter = string.Empty;
            // A stage id of 0 means no stage filter, and an empty string is returned.
            if (PipelineStageId == 0)
            {
                strBatchFilter = string.Empty;
            }
            else
            {
                // For example, stage 5 yields
                // "f[0][L]=and&f[0][F][0][P]=Status&f[0][F][0][O]=eq&f[0][F][0][V]=5". The string
                // is already joined with "&" so it can be appended straight onto a query string.
                var filterL = "f[" + 0 + "][L]=" + "and";
                var filterFName = "f[" + 0 + "][F][" + 0 + "][P]=" + "Status";
                var filterFOp = "f[" + 0 + "][F][" + 0 + "][O]=" + "eq";
                var filterFValue = "f[" + 0 + "][F][" + 0 + "][V]=" + PipelineStageId;
                strBatchFilter = filterL + "&" + filterFName + "&" + filterFOp + "&" + filterFValue;
            }
            return strBatchFilter;
        }

        /// <summary>
        /// Builds a fixed query that does not read any saved preference: the Active list, category
        /// "0", sorted by StartDate ascending, with page size PAZE_SIZE_3. Group f[0] keeps only
        /// non-archived interviews. Group f[1] keeps interviews whose interviewers include the
        /// current user, and unlike SetInterviewFilter it has no UserId condition.
        /// </summary>
        public Dictionary<string, string> InterviewListParams(int page)
        {
            var bodyContent = new Dictionary<string, string>();
            bodyContent.Add(ListFilterKeys.Sort, "StartDate-asc");
            bodyContent.Add(ListFilterKeys.Page, Convert.ToString(page));
            bodyContent.Add(ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_3));
            bodyContent.Add(ListFilterKeys.Group, "");
            bodyContent.Add(ListFilterKeys.Filter, "");
            bodyContent.Add(ListFilterKeys.List, "Active");
            bodyContent.Add(ListFilterKeys.Category, "0");
            bodyContent.Add("f[" + 0 + "][L]", "or");
            bodyContent.Add(("f[" + 0 + "][F][" + 0 + "][P]"), "Archived");
            bodyContent.Add(("f[" + 0 + "][F][" + 0 + "][O]"), "eq");
            bodyContent.Add(("f[" + 0 + "][F][" + 0 + "][V]"), Convert.ToString(false).ToLower());

            bodyContent.Add("f[" + 1 + "][L]", "or");
            bodyContent.Add(("f[" + 1 + "][F][" + 0 + "][P]"), "Interviewers.Id");
            bodyContent.Add(("f[" + 1 + "][F][" + 0 + "][O]"), "contains");
            bodyContent.Add(("f[" + 1 + "][F][" + 0 + "][V]"), UserData.GetCurrentUserId().ToString());
            return bodyContent;
        }
    }
}
