/*
 * Client-side access to candidate data. Each API method builds a relative URL under "candidates/",
 * passes it to the shared ApiService singleton and returns the deserialized response. The other
 * methods build the parameters for the candidate list. ApplyFilter and ApplyFilterOnSwitchChange
 * write an AggregateParams object as JSON into XamEssentialsPreference.CandidateAggregateJson.
 * SetCandidateFilter later reads that JSON and flattens it into "f[i][L]" and "f[i][F][j][P|O|V]"
 * keys, which GetCandidateByFilter posts. When that JSON gives no object, SetCandidateFilter falls
 * back to InitialCandidateFilter, so the stored preference must be written before the list is
 * requested for the saved filters to apply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Belrelix.Models.Common;
using Newtonsoft.Json;
using Belrelix.DTO;
using Belrelix.Models.Candidate;
using Belrelix.Helpers;
using Belrelix.Utility;
using System.Linq;
using Belrelix.DTO.Aggregates;
using Belrelix.Models.Aggregates;
using Belrelix.Models.Templates;
using Belrelix.DTO.Candidate;
using Belrelix.Models.Contacts;

namespace Belrelix.Services
{
    /// <summary>
    /// Holds one instance reached through Instance. The constructor is private, so no other class
    /// can create a second copy, and the public fields keep list selection, search text and filter
    /// flags for as long as the app runs.
    /// </summary>
    public class CandidateService
    {
        #region Declaration

        private readonly ApiService _apiService;
        private string _apiUrl = "candidates/";
        public string[] selectedItems;
        public bool archived;
        public string searchTerm = "";

        public CommonModelFilters.SmartFilters smartFilters = new CommonModelFilters.SmartFilters();
        public bool smartFiltersSelected;
        public bool filtersApplied;

        static CandidateService _Instance;
        /// <summary>
        /// Creates the service on first access and hands back that same object on every later
        /// access.
        /// </summary>
        public static CandidateService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new CandidateService();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Static filter map shared by all callers. The constructor replaces it with
        /// ListFilters.CandidateFilters, and callers may swap it through the setter.
        /// </summary>
        static Dictionary<string, object> _vFilterList;
        public static Dictionary<string, object> vFilterList
        {
            get
            {
                return _vFilterList;
            }
            set
            {
                _vFilterList = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Runs only through Instance. It picks up the ApiService singleton and resets the shared
        /// filter map to the candidate defaults.
        /// </summary>
        CandidateService()
        {
            _apiService = ApiService.Instance;
            _vFilterList = ListFilters.CandidateFilters;

        }

        #endregion

        #region API methods

        /// <summary>
        /// Posts the flat key/value pairs, usually built by SetCandidateFilter or
        /// FilterCandidateListByStatus, to "candidates/list" and gets one page of list items back.
        /// </summary>
        public async Task<Models.Common.DataRequest<CandidateListItem>> GetCandidateByFilter(Dictionary<string, string> candidateData)
        {
            var url = _apiUrl + "list";
            var keyValues = candidateData.ToList();

            return await _apiService.PostAsync<Models.Common.DataRequest<CandidateListItem>>(url, keyValues);
        }

        public async Task<CandidateDetails> GetCandidateDetails(int strCandidateId)
        {
            // An id of 42 gives "candidates/mobile/42/detail".
            var url = _apiUrl + "mobile/" + strCandidateId + "/detail";
            return await _apiService.GetAsync<CandidateDetails>(url);
        }

        public async Task<DataRequest<InterviewData>> GetCandidateInterviews(GetInterviewsParams interviewsParams)
        {
            // The paging values go into the query string in a fixed order. For example,
            // candidateId 7 with page 1 gives
            // "candidates/7/interviews?sort=...&page=1&pageSize=...&group=...&filter=...".
            var url = _apiUrl + interviewsParams.candidateId + "/interviews?" +
                      "sort=" + interviewsParams.sort +
                      "&page=" + interviewsParams.page +
                      "&pageSize=" + interviewsParams.pageSize +
                      "&group=" + interviewsParams.group +
                      "&filter=" + interviewsParams.filter;

            return await _apiService.GetAsync<DataRequest<InterviewData>>(url);
        }

        public async Task<DataRequest<DataResponseVM>> GetCandidateOverdueTasks(DatasourceParams datasourceParams)
        {
            // entityId appears twice, once as a path segment and once as a query value, so both
            // must describe the same entity.
            var url = _apiUrl + $"{datasourceParams.entityId}" + "/overduetask?" +
                            "sort=" + datasourceParams.sort +
                            "&page=" + datasourceParams.page +
                            "&pageSize=" + datasourceParams.pageSize +
                            "&group=" + datasourceParams.group +
                            "&filter=" + datasourceParams.filter +
                            "&entityType=" + datasourceParams.entityType +
                            "&entityId=" + datasourceParams.entityId +
                            "&filterBy=" + datasourceParams.filterBy;

            return await _apiService.GetAsync<DataRequest<DataResponseVM>>(url);
        }

        public async Task<bool> Like_UnlikeCandidate(int strCandidateId, string type)
        {
            // The type string becomes the last path segment, so the caller's value decides which
            // endpoint is hit. The POST body is an empty string.
            var url = _apiUrl + strCandidateId + "/" + type;
            return await _apiService.PostAsync<bool>(url, string.Empty);
        }

        public async Task<StatusUpdate> Archive_RestoreCandidate(int strCandidateId, string type)
        {
            // Same URL pattern as the like/unlike call, but sent as a PUT that returns a
            // StatusUpdate.
            var url = _apiUrl + strCandidateId + "/" + type;
            return await _apiService.PutAsync<StatusUpdate>(url, string.Empty);
        }

        public async Task<bool> DeleteCandidate(int strCandidateId)
        {
            var url = _apiUrl + strCandidateId;
            return await _apiService.DeleteAsync<bool>(url);
        }

        public async Task<StatusUpdate> Update_PipelineStage(UpdatePipelineStage updatePipeline)
        {
            var url = _apiUrl + "pipelinestage/update";
            // PutAsync takes a string body, so the model is serialized to JSON here first.
            var obj = JsonConvert.SerializeObject(updatePipeline);
            return await _apiService.PutAsync<StatusUpdate>(url, obj);
        }

        public async Task<CreateCandidate> CreateCandidate(CreateCandidate candidate)
        {
            var url = _apiUrl;
            var obj = JsonConvert.SerializeObject(candidate);
            // Posts to the collection root "candidates/" and reads the created candidate back from
            // the response.
            return await _apiService.PostAsync<CreateCandidate>(url, obj);
        }

        public async Task<Dictionary<string, BucketData>> GetAggregates(AggregateParams aggregateParams)
        {
            var url = _apiUrl + "aggregates";
            // The aggregate request goes as a JSON body. The response maps each aggregate name to
            // its bucket data.
            var obj = JsonConvert.SerializeObject(aggregateParams);
            return await _apiService.PostAsync<Dictionary<string, BucketData>>(url, obj);
        }

        public async Task<string> DeleteCandidateJob(int candidateId, int jobId)
        {
            // Interpolation builds the path, so candidateId 3 and jobId 9 give
            // "candidates/3/jobs/9".
            var url = $"{_apiUrl}{candidateId}/jobs/{jobId}";
            return await _apiService.DeleteAsync<string>(url);
        }

        public async Task<string> SetAsPrimaryJob(int candidateId, int jobId)
        {
            var url = $"{_apiUrl}{candidateId}/jobs/{jobId}/primary";
            return await _apiService.PutAsync<string>(url, string.Empty);
        }

        public async Task<List<Questinnaire>> GetQuestionnaires(int candidateId)
        {
            var url = _apiUrl + "candidatequestionnaire/" + candidateId;
            return await _apiService.GetAsync<List<Questinnaire>>(url);
        }

        public async Task<NewReviewScoreCard> GetReviewScoreCard(int candidateId)
        {
            var url = _apiUrl + candidateId + "/reviewscorecard";
            return await _apiService.GetAsync<NewReviewScoreCard>(url);
        }

        public async Task<List<Tags>> GetTags(int candidateId)
        {
            var url = _apiUrl + candidateId + "/tags";
            return await _apiService.GetAsync<List<Tags>>(url);
        }

        public async Task<bool> GetCandidateBlockStatus(string email)
        {
            // The email is escaped so that characters such as '@' or '+' survive in the query
            // string. A null email is swapped for an empty string first, because
            // Uri.EscapeDataString throws on null.
            var url = _apiUrl + "candidateblockstatus?email=" + Uri.EscapeDataString(email ?? string.Empty);
            return await _apiService.GetAsync<bool>(url);
        }

        public async Task<bool> BlockUnblockCandidate(string _params)
        {
            var url = _apiUrl + "blockunblockcandidate";
            // Unlike the other POST methods, the body is sent exactly as the caller passes it, so
            // the caller must already have serialized it.
            return await _apiService.PostAsync<bool>(url, _params);
        }

        public async Task<bool> CheckIdentical(int candidateId)
        {
            var url = _apiUrl + candidateId + "/" + "checkidentical";
            return await _apiService.GetAsync<bool>(url);
        }

        public async Task<List<FileAttribute>> SetAsResume(int candidateId, int documentId)
        {
            // A POST with an empty body marks the document as the resume and returns the
            // candidate's updated file list.
            var url = _apiUrl + candidateId + "/" + "resume/" + documentId;
            return await _apiService.PostAsync<List<FileAttribute>>(url, string.Empty);
        }

        public async Task DeleteAttachment(int attachmentId)
        {
            var url = _apiUrl + "attachment/" + attachmentId;
            await _apiService.DeleteAsync(url);
        }

        public async Task<List<Questinnaire>> GetVideoQuestionnaireList(int candidateId)
        {
            var url = _apiUrl + "candidatevideoquestionnaire/" + candidateId;
            return await _apiService.GetAsync<List<Questinnaire>>(url);
        }

        public async Task<List<VideoQuestionnaireAnswers>> GetVideoQuestionnaireAnswers(string IVuePersonId)
        {
            // The id is a string and is put into the path unchanged.
            var url = _apiUrl + IVuePersonId + "/" + "videoquestionnaires/answers";
            return await _apiService.GetAsync<List<VideoQuestionnaireAnswers>>(url);
        }

        public async Task<List<Questionnaires>> WFQsTemplate(int qsId)
        {
            var url = _apiUrl + "questionnaire/" + qsId;
            return await _apiService.GetAsync<List<Questionnaires>>(url);
        }

        public async Task<VideoQuest> WFVSTemplate(int VSId)
        {
            var url = _apiUrl + "videoquestionnaire/" + VSId;
            return await _apiService.GetAsync<VideoQuest>(url);
        }

        public async Task DeleteScheduledEmail(int emailId)
        {
            var url = _apiUrl + "email/" + emailId;
            await _apiService.DeleteAsync(url);
        }

        public async Task SendScheduledEmail(int emailId, int activityId)
        {
            // A GET to this endpoint sends the scheduled rejection email for the given activity.
            // Nothing comes back to the caller.
            var url = _apiUrl + "reject/email?emailId=" + emailId + "&activityId=" + activityId;
             await _apiService.GetAsync(url);
        }

        public async Task SendScheduledVideoQs(int videoQsID, int activityId)
        {
            // The video questionnaire id is sent under the query name "emailId", which is the name
            // this endpoint is given here.
            var url = _apiUrl + "reject/videoquestionnaire?emailId=" + videoQsID + "&activityId=" + activityId;
            await _apiService.GetAsync(url);
        }

        public async Task DeleteSMS(int smsId)
        {
            var url = _apiUrl + "sms/" + smsId;
            await _apiService.DeleteAsync(url);
        }

        public async Task SendScheduledSMS(int smsID, int activityId)
        {
            var url = _apiUrl + "reject/sms?smsId=" + smsID + "&activityId=" + activityId;
            await _apiService.GetAsync(url);
        }

        public async Task<CandImport> ImportCandidate(CandImportData data)
        {
            var url = _apiUrl + "import/upload/resume";
            // The import data goes through UploadByteAsync instead of a JSON post.
            return await _apiService.UploadByteAsync<CandImport>(url, data);
        }

        public async Task<AttachmentVM> UploadDocument(int candidateId, AttachmentVM documents)
        {
            var url = _apiUrl + "attachment";
            // The candidate id goes to the upload helper as a string, separate from the URL, which
            // stays "candidates/attachment".
            return await _apiService.UploadPostAsync<AttachmentVM>(url, documents, candidateId.ToString());
        }

        public async Task<List<SharedCandidate>> GetSharedCandidates(List<string> lstCandidateId)
        {
            var url = _apiUrl + "shared";
            // The id list is serialized into a JSON array of strings for the request body.
            return await _apiService.PostAsync<List<SharedCandidate>>(url, JsonConvert.SerializeObject(lstCandidateId));
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Builds the full request for one list page. The sort key joins the stored sort option and
        /// sort direction. Filter groups are then added from the persisted aggregate JSON. For
        /// example, one stored group with Logic "and" and two conditions adds f[0][L]=and, then
        /// f[0][F][0][P/O/V] and f[0][F][1][P/O/V].
        /// </summary>
        public Dictionary<string, string> SetCandidateFilter(string tab, int pageStart, string keyword)
        {
            var candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort, XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList },
                { ListFilterKeys.Page, Convert.ToString(pageStart) },
                { ListFilterKeys.PageSize, Constants.PAZE_SIZE },
                { ListFilterKeys.Group, "" },
                { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Models.Common.Filters())},
                { ListFilterKeys.Query, keyword},
                { ListFilterKeys.Mode, tab },
                { ListFilterKeys.ShowAllJobs, "false" },
                { ListFilterKeys.List, XamEssentialsPreference.SelectedCandidateFilterRadioBtn }
            };

            var _json = Belrelix.Helpers.XamEssentialsPreference.CandidateAggregateJson;
            AggregateParams _aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(_json);
            // Only a null result falls back to the default archived filter (and the favourites
            // filter on the "fav" tab). A stored object with an empty Filters list adds no filter
            // keys at all.
            if (_aggregateParams != null)
            {
                List<FilterVM> filterList = _aggregateParams.Filters;

                int filterCount = filterList.Count;
                if (filterCount > 0)
                {
                    for (int i = 0; i < filterCount; i++)
                    {
                        FilterVM filter = filterList[i];

                        // Dictionary.Add throws on a duplicate key. The i and j indices keep every
                        // key unique, so each group and condition appears exactly once.
                        candidateData.Add("f[" + i + "][L]", filter.Logic);
                        int FilterCount = filter.Filters.Count;

                        for (int j = 0; j < FilterCount; j++)
                        {
                            var x = filter.Filters[j];
                            candidateData.Add("f[" + i + "][F][" + j + "][P]", x.Property);
                            candidateData.Add("f[" + i + "][F][" + j + "][O]", x.Operator);
                            candidateData.Add("f[" + i + "][F][" + j + "][V]", x.Value);
                        }
                    }
                }
            }
            else
            {
                InitialCandidateFilter(candidateData);
            }

            return candidateData;

        }

        /// <summary>
        /// Adds the default filter: group 0 keeps only non-archived candidates, and on the "fav"
        /// tab group 1 keeps only those liked by the current user. It uses Add, so the dictionary
        /// must not already hold these f[0] or f[1] keys.
        /// </summary>
        public void InitialCandidateFilter(Dictionary<string, string> _candidateData)
        {
            _candidateData.Add("f[" + 0 + "][L]", "and");
            _candidateData.Add("f[" + 0 + "][F][" + 0 + "][P]", "archived");
            _candidateData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
            // Convert.ToString(false) gives "False", and lowering it gives the "false" value the
            // filter expects.
            _candidateData.Add("f[" + 0 + "][F][" + 0 + "][V]", Convert.ToString(false).ToLower());
            if (XamEssentialsPreference.SelectedCandidateTab.Equals("fav"))
            {
                _candidateData.Add("f[" + 1 + "][L]", "and");
                _candidateData.Add("f[" + 1 + "][F][" + 0 + "][P]", "likes");
                _candidateData.Add("f[" + 1 + "][F][" + 0 + "][O]", "eq");
                _candidateData.Add("f[" + 1 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
            }
        }

        /// <summary>
        /// Rewrites the persisted filters after the archive switch changes. It drops every group
        /// that tests "archived", adds an archived=false group back only when archived candidates
        /// are hidden, saves the result to preferences and returns it. All other stored groups are
        /// kept.
        /// </summary>
        public AggregateParams ApplyFilterOnSwitchChange(bool showArchived)
        {
            List<FilterPOV_VM> pov = new List<FilterPOV_VM>();

            AggregateParams _aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(XamEssentialsPreference.CandidateAggregateJson);

            // Collects the inner condition lists of every group that has any "archived" condition.
            var addedArchive = _aggregateParams
                                     .Filters
                                     .Select(r => r.Filters)
                                     .Where(p => p.Any(s => s.Property == "archived"))
                                     .ToList();

            ///Remove archive list from main object
            _aggregateParams.Filters.RemoveAll(item => addedArchive.Contains(item.Filters));


            FilterVM filter = new FilterVM();

            if (!showArchived)
            {
                filter.Logic = "and";
                FilterPOV_VM pov1 = new FilterPOV_VM() { Property = "archived", Operator = "equals", Value = Convert.ToString(showArchived).ToLower() };

                pov.Add(pov1);
                filter.Filters = pov;

            }
            // When showArchived is true, Logic and Filters stay null and nothing is added. Showing
            // archived candidates therefore means no archived condition at all.
            if (filter.Logic != null && filter.Filters != null) { _aggregateParams.Filters.Add(filter); }

            XamEssentialsPreference.CandidateAggregateJson = JsonConvert.SerializeObject(_aggregateParams);

            return _aggregateParams;
        }

        /// <summary>
        /// Rebuilds the stored filter from scratch using the current tab, list choice and switch.
        /// Any other filters saved earlier are lost. The result is persisted so that
        /// SetCandidateFilter will use it next.
        /// </summary>
        public AggregateParams ApplyFilter()
        {
            AggregateParams _aggregateParams = new AggregateParams()
            {
                Aggregates = AggregateParams.GetAggregate(),
                ShowAllJobs = false,
                Mode = XamEssentialsPreference.SelectedCandidateTab,
                List = XamEssentialsPreference.SelectedCandidateFilterRadioBtn,
                Query = string.Empty,
                Filters = GetFilterList()
            };
            Belrelix.Helpers.XamEssentialsPreference.CandidateAggregateJson = JsonConvert.SerializeObject(_aggregateParams);
            return _aggregateParams;
        }

        /// <summary>
        /// Builds the default filter groups from preferences: an archived group when the archive
        /// switch is off, and a "likes" group for the current user on the "fav" tab. With the
        /// switch on and another tab, the list comes back empty.
        /// </summary>
        public List<FilterVM> GetFilterList()
        {
            List<FilterVM> filterList = new List<FilterVM>();
            List<FilterPOV_VM> pov = new List<FilterPOV_VM>();

            FilterVM filter = new FilterVM();
            if (!XamEssentialsPreference.ArchivedSwitch)
            {
                filter.Logic = "and";
                // This branch runs only when ArchivedSwitch is false, so the value here is always
                // "false".
                FilterPOV_VM pov1 = new FilterPOV_VM() { Property = "archived", Operator = "equals", Value = Convert.ToString(XamEssentialsPreference.ArchivedSwitch).ToLower() };

                pov.Add(pov1);
                filter.Filters = pov;
                filterList.Add(filter);
            }
            if (XamEssentialsPreference.SelectedCandidateTab == "fav")
            {
                pov = new List<FilterPOV_VM>();

                filter = new FilterVM();
                // The favourites group uses "or" logic. Because it holds a single condition, the
                // choice between "or" and "and" does not change what it matches.
                filter.Logic = "or";

                FilterPOV_VM pov1 = new FilterPOV_VM()
                {
                    Property = "likes",
                    Operator = "equals",
                    Value = UserData.GetCurrentUserId().ToString()
                };
                pov.Add(pov1);
                filter.Filters = pov;

                filterList.Add(filter);
            }

            return filterList;
        }

        /// <summary>
        /// Decides whether the reset button shows, meaning the filters differ from the defaults.
        /// Only the first condition of each group is checked. For example, on a non-fav tab with
        /// only the archived group stored, the count of non-archived groups is 0 and the list is
        /// not empty, so the result is false.
        /// </summary>
        public bool ShowHideResetBtn(bool SwitchCandArchive, AggregateParams _aggregateParams)
        {
            bool resetBtnStatus = false;
            if (SwitchCandArchive)
            {
                // With archived candidates shown, the filter already differs from the default, so
                // reset always shows.
                resetBtnStatus = true;
            }
            else
            {
                if (XamEssentialsPreference.SelectedCandidateTab == "fav")
                {
                    if (_aggregateParams != null)
                    {
                        // On the "fav" tab, the default groups are "likes" and "archived". Any
                        // group that starts with another property counts as a user filter.
                        resetBtnStatus = (_aggregateParams.Filters.Count(p => p.Filters[0].Property != "likes" && p.Filters[0].Property != "archived") > 0) ? true : false;
                    }
                    else
                    {
                        resetBtnStatus = false;
                    }
                }
                else
                {
                    if (_aggregateParams != null)
                    {
                        // On other tabs, an empty group list also counts as changed, because the
                        // default always has an archived group while the archive switch is off.
                        resetBtnStatus = ((_aggregateParams.Filters.Count == 0 ||
                                                _aggregateParams.Filters.Count(p => p.Filters[0].Property != "archived") > 0) ? true : false);
                    }
                    else
                    {
                        resetBtnStatus = false;
                    }
                }
            }
            return resetBtnStatus;
        }

        /// <summary>
        /// Builds the request for candidates applied to one job, sorted by latest application in
        /// "jobcandidate" mode with a fixed location radius. The group indices are set by the
        /// running count, so the groups stay contiguous from 0.
        /// </summary>
        public Dictionary<string, string> FilterCandidateListByStatus(int pageStart,int pipelineStageId, int JobId)
        {
            var candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort, "lastApplied-desc" },
                { ListFilterKeys.Page, Convert.ToString(pageStart) },
                { ListFilterKeys.PageSize, Constants.PAZE_SIZE},
                { ListFilterKeys.Group, "" },
                { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Models.Common.Filters())},
                { ListFilterKeys.Query, ""},
                { ListFilterKeys.Mode, "jobcandidate" },
                { ListFilterKeys.ShowAllJobs, "true" },
                { ListFilterKeys.List, "" },
                { ListFilterKeys.Latitude, "0"},
                { ListFilterKeys.Longitude, "0"},
                { ListFilterKeys.Radius, "50"}
            };

            int count = 0;

            // A pipelineStageId of 0 means "all stages", so no status group is added. The job
            // group then becomes f[0] and the archived group f[1]. With a non-zero stage, they
            // become f[1] and f[2].
            if (pipelineStageId != 0)
            {
                candidateData.Add("f[" + count + "][L]", "or");
                candidateData.Add("f[" + count + "][F][" + 0 + "][P]", "jobApplications.statusId");
                candidateData.Add("f[" + count + "][F][" + 0 + "][O]", "eq");
                candidateData.Add("f[" + count + "][F][" + 0 + "][V]", pipelineStageId.ToString());
                count++;
            }

            candidateData.Add("f[" + count + "][L]", "and");
            candidateData.Add("f[" + count + "][F][" + 0 + "][P]", "jobApplications.jobId");
            candidateData.Add("f[" + count + "][F][" + 0 + "][O]", "eq");
            candidateData.Add("f[" + count + "][F][" + 0 + "][V]", JobId.ToString());
            count++;

            candidateData.Add("f[" + count + "][L]", "and");
            candidateData.Add("f[" + count + "][F][" + 0 + "][P]", "archived");
            candidateData.Add("f[" + count + "][F][" + 0 + "][O]", "eq");
            candidateData.Add("f[" + count + "][F][" + 0 + "][V]", "false");

            return candidateData;
        }

        #endregion
    }
}
