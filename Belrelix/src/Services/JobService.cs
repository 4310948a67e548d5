/*
 * Wraps the "jobs/" endpoints of the shared ApiService and builds the filter payloads that the job
 * list screens send. Most methods append a resource segment to "jobs/" and forward to GetAsync,
 * PostAsync, PutAsync or DeleteAsync, returning the deserialized result. Filter state is kept as
 * JSON in XamEssentialsPreference.JobsAggregateJson. ApplyFilter and ApplyFilterOnSwitchChange
 * write that JSON, and SetJobFilteriOS reads it back and flattens it into "f[i][F][j][P/O/V]"
 * keys. When the stored JSON deserializes to null, SetJobFilteriOS falls back to per-tab default
 * filters instead. ShowHideResetBtn compares an AggregateParams with the selected tab to decide
 * whether the reset button is shown.
 */
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.DTO.Candidate;
using Belrelix.Helpers;
using Belrelix.Models.Aggregates;
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Belrelix.Models.Users;
using Belrelix.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ListTypeConstants = Belrelix.Entities.BelrelixEntity.BelrelixTabs;

namespace Belrelix.Services
{
    public class JobService
    {
        private readonly ApiService _apiService;
        private static JobService _Instance;

        /// <summary>
        /// Lazily created on first access and then reused; the constructor is private, so this
        /// property is the only way to get an instance.
        /// </summary>
        public static JobService Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new JobService();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Prefix for every request path; the trailing slash lets each method append its segment
        /// directly.
        /// </summary>
        private string _apiUrl = "jobs/";

        private JobService()
        {
            _apiService = ApiService.Instance;
        }

        /// <summary>
        /// get List of Jobs based on filters and sorting
        /// </summary>
        /// <returns></returns>
        public async Task<List<LookupVM>> GetJobList(JobListParams jobListParams)
        {

            // Only the search term is URL-encoded; mode and pageSize are inserted as plain text.
            // For example, mode "My", pageSize 20 and search "a b" give
            // "jobs/list/aggregates?mode=My&pageSize=20&searchTerm=a+b".
            string _path = _apiUrl + "list/aggregates?mode=" +  jobListParams.mode + "&pageSize=" + jobListParams.pageSize + "&searchTerm=" + WebUtility.UrlEncode(jobListParams.serachTerm);
            return await _apiService.GetAsync<List<LookupVM>>(_path);
        }

        public async Task<DataRequest<JobList>> JobsList(Dictionary<string, string> listParams)
        {
            // The dictionary is passed through unchanged; SetJobFilteriOS builds a dictionary of
            // this kind.
            string _path = _apiUrl + "list";
            return await _apiService.PostAsync<DataRequest<JobList>>(_path, listParams);
        }

        public async Task<JobDetails> GetJobDetails(int jobId)
        {
            string _path = _apiUrl + jobId + "/detail";
            return await _apiService.GetAsync<JobDetails>(_path);
        }

        public async Task<List<Models.Jobs.Publish>> GetJobPublishes(int jobId)
        {
            string _path = _apiUrl + jobId + "/jobpublishes";
            return await _apiService.GetAsync<List<Models.Jobs.Publish>>(_path);
        }

        public async Task<List<Models.Jobs.Publish>> Publish_UnpublishPortal(int jobId, string urlType, int? portalId)
        {
            // With portalId 3, jobId 5 and urlType "publish", the path is "jobs/5/publish/3";
            // without a portal it is "jobs/5/publish". urlType selects the action and is inserted
            // verbatim, and the PUT body is empty.
            var _path = portalId != null ? _apiUrl + jobId + "/" + urlType + "/" + portalId : _apiUrl + jobId + "/" + urlType;
            return await _apiService.PutAsync<List<Models.Jobs.Publish>>(_path, string.Empty);
        }

        public async Task<Dictionary<string, BucketData>> GetAggregates(AggregateParams aggregateParams)
        {
            string _path = _apiUrl + "aggregates";
            // Unlike JobsList, the parameters are serialized to a JSON string here before posting.
            string resBody = JsonConvert.SerializeObject(aggregateParams);
            return await _apiService.PostAsync<Dictionary<string, BucketData>>(_path, resBody);
        }

        public async Task<bool> Like_UnlikeJob(int jobId, string type)
        {
            // The caller chooses the action by passing it as the last path segment; the POST
            // carries an empty body.
            string _path = _apiUrl + jobId + "/" + type;
            return await _apiService.PostAsync<bool>(_path, string.Empty);
        }

        public async Task<StatusUpdate> Archive_RestoreJob(int jobId, string type)
        {
            // Same path pattern as Like_UnlikeJob, but sent as a PUT that returns a StatusUpdate.
            string _path = _apiUrl + jobId + "/" + type;
            return await _apiService.PutAsync<StatusUpdate>(_path, string.Empty);
        }

        public async Task<StatusUpdate> DeleteJob(int jobId)
        {
            string _path = _apiUrl + jobId;
            return await _apiService.DeleteAsync<StatusUpdate>(_path);
        }

        public async Task<CreateJobVM> CreateNewJob(CreateJobParams createJobParams)
        {
            // Creation posts to the bare "jobs/" prefix with the serialized parameters as the
            // body.
            string _path = _apiUrl;
            string reqBody = JsonConvert.SerializeObject(createJobParams);
            return await _apiService.PostAsync<CreateJobVM>(_path, reqBody);
        }


        public async Task<List<ActiveJobListVM>> GetActiveJobs()
        {
            string _path = _apiUrl + "activejobs";
            return await _apiService.GetAsync<List<ActiveJobListVM>>(_path);
        }

        public async Task<int> GetAggregatedJobsCount(string mode)
        {
            // mode is appended without URL encoding.
            string _path = _apiUrl + "list/aggregatescount?mode=" + mode;
            return await _apiService.GetAsync<int>(_path);
        }

        public async Task<DataRequest<ActiveJobListVM>> GetPostedJobList(Dictionary<string, string> listParams)
        {
            // GetPostedJobsParams builds a dictionary of this shape for this endpoint.
            string _path = _apiUrl + "organisation";
            return await _apiService.PostAsync<DataRequest<ActiveJobListVM>>(_path, listParams);
        }

        /// <summary>
        /// Builds the form-style key/value payload for the job list. The fixed entries hold the
        /// sort (two preference values concatenated), the page, the constant page size, an empty
        /// group, a serialized empty BuilderDataModel, the list selection and the query. Filter
        /// keys are added after them, either from stored aggregate filters or from tab defaults,
        /// never both.
        /// </summary>
        public Dictionary<string, string> SetJobFilteriOS(string tab, int pAGE_START, string searchKeyword)
        {
            Dictionary<string, string> jobsData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionJList + XamEssentialsPreference.SortTypeOptionJList},
                { ListFilterKeys.Page , Convert.ToString(pAGE_START) },
                { ListFilterKeys.PageSize , Constants.PAZE_SIZE },
                { ListFilterKeys.Group , string.Empty },
                { ListFilterKeys.Filter , JsonConvert.SerializeObject(new BuilderDataModel()) },
                { ListFilterKeys.List ,  XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                { ListFilterKeys.Query , searchKeyword }
            };

            string jobsAggregateJson = XamEssentialsPreference.JobsAggregateJson;
            AggregateParams aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jobsAggregateJson);
            // A non-null stored filter set replaces the tab defaults entirely; only a null result
            // reaches the switch below.
            if (aggregateParams != null)
            {
                List<FilterVM> filters = aggregateParams.Filters;
                int filtersCount = filters.Count;

                if (filtersCount > 0)
                {
                    // Every stored group becomes "f[i][L]" = "or" whatever its stored Logic, and
                    // each element j becomes P/O/V keys. For example, group 0 holding archived
                    // equals false gives f[0][L]=or, f[0][F][0][P]=archived, f[0][F][0][O]=eq and
                    // f[0][F][0][V]=false.
                    for (int i = 0; i < filtersCount; i++)
                    {
                        var filter = filters[i];
                        jobsData.Add("f[" + i + "][L]", "or");
                        var filtersElementCount = filter.Filters.Count;
                        for (int j = 0; j < filtersElementCount; j++)
                        {
                            var filterElements = filter.Filters[j];
                            // jobManagers is always sent with the operator "contains", regardless
                            // of the stored operator.
                            if (filterElements.Property.Equals("jobManagers"))
                            {
                                jobsData.Add("f[" + i + "][F][" + j + "][P]", filterElements.Property);
                                jobsData.Add("f[" + i + "][F][" + j + "][V]", filterElements.Value);
                                jobsData.Add("f[" + i + "][F][" + j + "][O]", "contains");
                            }
                            else if (filterElements.Property.Equals("companyId.keyword"))
                            {
                                // The stored property name "companyId.keyword" is sent as
                                // "companyId".
                                jobsData.Add("f[" + i + "][F][" + j + "][P]", "companyId");
                                if (filterElements.Operator.Equals("equals"))
                                {
                                    jobsData.Add("f[" + i + "][F][" + j + "][O]", "eq");
                                }
                                jobsData.Add("f[" + i + "][F][" + j + "][V]", filterElements.Value);
                            }
                            else
                            {
                                jobsData.Add("f[" + i + "][F][" + j + "][P]", filterElements.Property);
                                // Only "equals" is mapped, to "eq"; any other stored operator
                                // produces no O key for that element.
                                if (filterElements.Operator.Equals("equals"))
                                {
                                    jobsData.Add("f[" + i + "][F][" + j + "][O]", "eq");
                                }
                                jobsData.Add("f[" + i + "][F][" + j + "][V]", filterElements.Value);
                            }
                        }
                    }
                }
            }
            else
            {
                // A tab value that matches none of the cases adds no filter keys.
                switch (tab)
                {
                    case ListTypeConstants.Fav:
                        InitialFavJobsFilter(jobsData);
                        break;
                    case ListTypeConstants.My:
                        InitialMyJobsFilter(jobsData);
                        break;

                    case ListTypeConstants.All:
                        InitialAllJobsFilter(jobsData);
                        break;
                }
            }
            return jobsData;
        }
        /// <summary>
        /// Default favourites filter: group 0 requires likes to equal the current user id, and
        /// group 1 requires archived to be false. Because Dictionary.Add throws on duplicate keys,
        /// the dictionary must not already contain these f keys.
        /// </summary>
        public void InitialFavJobsFilter(Dictionary<string, string> jobsData)
        {
            jobsData.Add("f[" + 0 + "][L]", "or");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][P]", "likes");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
            jobsData.Add("f[" + 1 + "][L]", "or");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][P]", "archived");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][O]", "eq");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][V]", "false");
        }

        /// <summary>
        /// Default "my jobs" filter: group 0 matches jobs where jobManagers contains the current
        /// user or userId equals it, and group 1 excludes archived jobs.
        /// </summary>
        public void InitialMyJobsFilter(Dictionary<string, string> jobsData)
        {
            jobsData.Add("f[" + 0 + "][L]", "or");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][P]", "jobManagers");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][O]", "contains");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
            jobsData.Add("f[" + 0 + "][F][" + 1 + "][P]", "userId");
            jobsData.Add("f[" + 0 + "][F][" + 1 + "][O]", "eq");
            jobsData.Add("f[" + 0 + "][F][" + 1 + "][V]", UserData.GetCurrentUserId().ToString());
            jobsData.Add("f[" + 1 + "][L]", "or");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][P]", "archived");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][O]", "eq");
            jobsData.Add("f[" + 1 + "][F][" + 0 + "][V]", "false");
        }

        /// <summary>
        /// Default for all jobs: the only filter excludes archived jobs.
        /// </summary>
        public void InitialAllJobsFilter(Dictionary<string, string> jobsData)
        {
            jobsData.Add("f[" + 0 + "][L]", "or");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][P]", "archived");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
            jobsData.Add("f[" + 0 + "][F][" + 0 + "][V]", "false");
        }

        /// <summary>
        /// Reloads the stored filters, drops every group that contains an archived element, and
        /// adds an "and" group with archived equals "false" only when showArchived is false. The
        /// result is saved back. If showArchived is true, the archive group is removed and nothing
        /// is added, so archived jobs are no longer filtered out.
        /// </summary>
        public AggregateParams ApplyFilterOnSwitchChange(bool showArchived)
        {
            List<FilterPOV_VM> jobsDataList = new List<FilterPOV_VM>();
            string jobsAggregateJson = XamEssentialsPreference.JobsAggregateJson;
            AggregateParams aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jobsAggregateJson);
            if (aggregateParams != null)
            {
                //remove if the array contains archived element
                List<List<FilterPOV_VM>> addedArchive = aggregateParams.Filters
                  .Select(r => r.Filters)
                  .Where(p => p.Any(s => s.Property == "archived"))
                  .ToList();
                // Contains compares the inner lists by reference, which matches here because
                // addedArchive holds the same list objects that were taken from
                // aggregateParams.Filters.
                aggregateParams.Filters.RemoveAll(item => addedArchive.Contains(item.Filters));

                //add new archived element :
                FilterVM filterVM = new FilterVM();
                if (!showArchived)
                {
                    filterVM.Logic = "and";
                    // Convert.ToString(false).ToLower() yields "false".
                    FilterPOV_VM filterPOV_VM = new FilterPOV_VM() { Property = "archived", Operator = "equals", Value = Convert.ToString(showArchived).ToLower() };
                    jobsDataList.Add(filterPOV_VM);
                    filterVM.Filters = jobsDataList;
                }

                // Logic and Filters are set only in the branch above, so this adds the group only
                // when showArchived is false.
                if (filterVM.Logic != null && filterVM.Filters != null)
                {
                    aggregateParams.Filters.Add(filterVM);
                }
            }
            // When the stored JSON deserialized to null, this writes "null", which deserializes
            // back to null on the next read.
            XamEssentialsPreference.JobsAggregateJson = JsonConvert.SerializeObject(aggregateParams);
            return aggregateParams;
        }

        //AggregateParams aggregateParams - selected filter of aggregate
        public bool ShowHideResetBtn(AggregateParams aggregateParams, bool switchChecked)
        {
            // The result stays false when the switch is off and the selected tab matches no case
            // or aggregateParams is null.
            bool showResetBtn = false;

            // When the switch is on, the button is shown regardless of the filters.
            if (switchChecked)
            {
                showResetBtn = true;
            }
            else
            {
                //ShowResetBtn
                switch (XamEssentialsPreference.SelectedJobTab)
                {

                    case ListTypeConstants.Fav:
                        if (aggregateParams != null)
                        {
                            // Shown when some group's first element is neither the default likes
                            // filter nor the archived filter. Only Filters[0] of each group is
                            // inspected.
                            showResetBtn = aggregateParams.Filters.Count(p => p.Filters[0].Property != "likes" && p.Filters[0].Property != "archived") > 0;
                        }
                        break;
                    case ListTypeConstants.My:
                        if (aggregateParams != null)
                        {
                            // Shown when some group has an element that is unselected and not the
                            // archived filter. The GetFilterList defaults for this tab set
                            // isSelected to true, so they do not trigger it. The Select, ToList
                            // and SelectMany chain only counts the elements of matching groups, so
                            // the result is true exactly when at least one group matches.
                            showResetBtn = aggregateParams.Filters
                            .Select(r => r.Filters)
                            .Where(p => p.Any(q => q.isSelected == false && q.Property != "archived"))
                            .Select(p => p)
                              .ToList()
                              .SelectMany(r => r)
                               .ToList()
                              .Count() > 0;
                        }
                        break;
                    case ListTypeConstants.All:
                        if (aggregateParams != null)
                        {
                            // An empty filter list also counts as changed, as does any group whose
                            // first element is not the archived filter.
                            showResetBtn = aggregateParams.Filters.Count == 0 || aggregateParams.Filters.Count(p => p.Filters[0].Property != "archived") > 0;
                        }
                        break;
                }
            }

            return showResetBtn;
        }

        /// <summary>
        /// applies filter in JobList (for Aggregate) 
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <param name="showArchived"></param>
        /// <returns></returns>
        public AggregateParams ApplyFilter(string searchTerm, bool showArchived)
        {

            // Builds a fresh set of parameters from the current preferences and overwrites the
            // stored JSON rather than merging with it.
            AggregateParams aggregateParams = new AggregateParams()
            {
                Aggregates = AggregateParams.GetAggregateJobs(),
                Mode = XamEssentialsPreference.SelectedJobTab,
                Query = searchTerm,
                List = XamEssentialsPreference.SelectedJobsFilterRadioBtn,
                Filters = GetFilterList(showArchived)
            };
            //saving aggregateParams as string to preferences
            XamEssentialsPreference.JobsAggregateJson = JsonConvert.SerializeObject(aggregateParams);
            return aggregateParams;
        }

        /// <summary>
        /// The archive group comes first (only when showArchived is false), followed by the tab
        /// group. For the "my jobs" tab with showArchived false the result is [and: archived equals
        /// false] followed by [or: jobManagers equals uid, userId equals uid].
        /// </summary>
        private List<FilterVM> GetFilterList(bool showArchived)
        {
            FilterPOV_VM filterPOV_VM;
            List<FilterVM> filterVMList = new List<FilterVM>();
            List<FilterPOV_VM> jobsDataList = new List<FilterPOV_VM>();
            FilterVM filters = new FilterVM();
            if (!showArchived)
            {
                filters.Logic = "and";
                filterPOV_VM = new FilterPOV_VM() { Property = "archived", Operator = "equals", Value = Convert.ToString(showArchived).ToLower() };
                jobsDataList.Add(filterPOV_VM);
                filters.Filters = jobsDataList;
                filterVMList.Add(filters);
            }

            switch (XamEssentialsPreference.SelectedJobTab)
            {
                case ListTypeConstants.Fav:
                    // A new list and FilterVM are created so that the archive group already added
                    // to filterVMList is left unchanged.
                    jobsDataList = new List<FilterPOV_VM>();
                    filters = new FilterVM();
                    filters.Logic = "or";
                    filterPOV_VM = new FilterPOV_VM() { Property = "likes", Operator = "equals", Value = UserData.GetCurrentUserId().ToString() };
                    jobsDataList.Add(filterPOV_VM);

                    filters.Filters = jobsDataList;
                    filterVMList.Add(filters);
                    break;

                case ListTypeConstants.My:
                    jobsDataList = new List<FilterPOV_VM>();
                    filters = new FilterVM();
                    filters.Logic = "or";
                    // isSelected true marks these as default elements, which ShowHideResetBtn
                    // ignores when deciding on the reset button.
                    filterPOV_VM = new FilterPOV_VM() { Property = "jobManagers", Operator = "equals", Value = UserData.GetCurrentUserId().ToString(), isSelected = true };
                    jobsDataList.Add(filterPOV_VM);
                    filterPOV_VM = new FilterPOV_VM() { Property = "userId", Operator = "equals", Value = UserData.GetCurrentUserId().ToString(), isSelected = true };
                    jobsDataList.Add(filterPOV_VM);

                    filters.Filters = jobsDataList;
                    filterVMList.Add(filters);
                    break;

                // The "all jobs" tab adds no tab group, so its list holds at most the archive
                // group.
                case ListTypeConstants.All:
                    break;
            }
            return filterVMList;
        }

        /// <summary>
        /// Uses a fixed "Name-asc" sort and puts contactId under the query key; no filter keys are
        /// added.
        /// </summary>
        public Dictionary<string, string> GetPostedJobsParams(int pageStart, string contactId)
        {
            Dictionary<string, string> jobsData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , "Name-asc"},
                { ListFilterKeys.Page , Convert.ToString(pageStart) },
                { ListFilterKeys.PageSize , Constants.PAZE_SIZE },
                { ListFilterKeys.Group , string.Empty },
                { ListFilterKeys.Filter , JsonConvert.SerializeObject(new BuilderDataModel()) },
                { ListFilterKeys.Query , contactId }
            };
            return jobsData;
        }

    }
}
