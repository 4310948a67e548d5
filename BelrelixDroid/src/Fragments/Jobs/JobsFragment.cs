/*
 * Shows a job list with three tabs (favourite, my and all jobs) and loads it from JobService one
 * page at a time into a RecyclerView that pages as the user scrolls. Each fresh load builds a new
 * jobsData dictionary of query keys (sort, page, page size, list, search text and flattened filter
 * groups) and fetches it on a background task. The dictionary's identity doubles as a request
 * token: a response whose dictionary is no longer the current one is dropped, so a slow reply
 * cannot overwrite a newer tab, search or filter. Filter state lives in stored preferences, which
 * the reset menu item, the search view, a local broadcast and OnResume all reload from. The
 * expected order is OnCreate (receiver), OnCreateView (views and scroll listener), then
 * OnActivityCreated (first load).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Belrelix.Models.Permissions;
using Belrelix.Services;
using Belrelix.Utility;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;

namespace Belrelix.Droid.Fragments.Jobs
{
    /// <summary>
    /// Implements the adapter's item-click callback and the support SearchView query listener, so
    /// the fragment itself is passed as the listener to both.
    /// </summary>
    public class JobsFragment : Android.Support.V4.App.Fragment, AdapterJobs.OnItemClickListener,
            Android.Support.V7.Widget.SearchView.IOnQueryTextListener
    {
        /// <summary>
        /// Both services are taken from their shared Instance properties in the constructor rather
        /// than created per fragment.
        /// </summary>
        private JobService _jobService;
        private PermissionService _permissionService;
        private AdapterJobs adapterJobs;
        private RecyclerView rvJobs;
        private LinearLayoutManager mLayoutManager;

        private TextView tvFavJobs, tvMyJobs, tvAllJobs, tvNoJobs;
        private RelativeLayout relFavJobs, relMyJobs, relAllJobs, relNoJobs;
        private View vFav, vMy, vAll;
        private SwipeRefreshLayout swipeRefreshLayout;
        private ProgressBar progressBar;
        private FloatingActionButton fabCreateJob;

        /// <summary>
        /// Query parameters of the current list load. Each fresh load assigns a new dictionary and
        /// then calls FetchJobList; paging only rewrites the Page entry in place. GetJobsList and
        /// GetNextJobsList compare their argument with this field by reference to spot responses
        /// that are out of date.
        /// </summary>
        Dictionary<string, string> jobsData;
        /// <summary>
        /// Holds the rows of the most recent response only, not the whole list shown in the
        /// adapter.
        /// </summary>
        private List<JobList> lstJobs;

        /// <summary>
        /// Created in OnCreateView; its token is passed to every Task.Run here and checked before
        /// and after each service call.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;

        /// <summary>
        /// Holds "fav", "my" or "all" and is mirrored into preferences by SaveSelectedTabName so
        /// the tab survives a restart.
        /// </summary>
        private String selectedTab;
        private string orgId;

        IMenuItem menuSearch, menuFilter, menuReset;
        private Android.Support.V7.Widget.SearchView searchView;

        /// <summary>
        /// The scroll listener keeps its own copies of these flags, so each completed request
        /// copies them back into onScrollListener.
        /// </summary>
        bool isLastPage = false;
        bool isLoading = false;
        /// <summary>
        /// Pages are numbered from 1, and each fresh load starts at this page.
        /// </summary>
        private static int PAGE_START = 1;

        private int currentPage = PAGE_START;
        /// <summary>
        /// Total row count reported by the server; the loaded row count is compared with it to
        /// decide whether a loading footer and further pages are needed.
        /// </summary>
        private int? TOTAL_ITEMS = 0;

        /// <summary>
        /// Guards against opening the filter screen twice from quick repeated taps; OnResume clears
        /// it when the user comes back.
        /// </summary>
        bool _isclicked;
        /// <summary>
        /// Public static so they can be set without a reference to this fragment; OnResume reads
        /// and then clears both.
        /// </summary>
        public static bool reloadJobList = false;
        public static bool jobCreated = false;
        private PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Filter state deserialized from the JobsAggregateJson preference; null means no stored
        /// filters.
        /// </summary>
        AggregateParams aggregateParams = null;
        List<FilterVM> lstFilterList = null;
        string type;

        /// <summary>
        /// Built with this fragment as its argument and registered in OnCreate;
        /// ProcessIntentMessage clears its _serviceCalled flag after handling a message.
        /// </summary>
        JobsBroadcastReceiver _receiver;
        LocalBroadcastManager localBroadcastManager;
        Intent intent;

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor, so dependencies
        /// are taken from singletons here instead of being passed in.
        /// </summary>
        public JobsFragment()
        {
            _jobService = JobService.Instance;
            _permissionService = PermissionService.Instance;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Needed so the host activity calls OnCreateOptionsMenu and OnOptionsItemSelected on
            // this fragment.
            HasOptionsMenu = true;
            aggregateParams = new AggregateParams();

            // Registered for ACTION_RECEIVER_JOBS through the local broadcast manager, which only
            // delivers broadcasts sent inside this app process; OnPause unregisters it under a
            // condition.
            _receiver = new JobsBroadcastReceiver(this);

            localBroadcastManager = LocalBroadcastManager.GetInstance(Activity);
            IntentFilter intentFilter = new IntentFilter(Constants.ACTION_RECEIVER_JOBS);
            localBroadcastManager.RegisterReceiver(_receiver, intentFilter);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_jobs, container, false);
            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.jobs_title);
            // InitViews must run first, because SetIcons, ClickListeners and the layout manager
            // setup all use the views it looks up.
            InitViews(view);
            SetIcons();
            ClickListeners();
            // Must precede the scroll listener, which is constructed with mLayoutManager.
            SetRecyclerviewLayoutManager();

            // The token is taken before any background load can start, since every Task.Run in
            // this class receives ct.
            cts = new CancellationTokenSource();
            ct = cts.Token;

            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvJobs.AddOnScrollListener(onScrollListener);

            if (onScrollListener != null)
            {
                // Seeds the listener with the fragment's starting paging state (not last page, not
                // loading, total zero) before any data arrives.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                // Raised by the listener when the user nears the end of the list; the request runs
                // off the UI thread and GetNextJobsList appends its rows.
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;
                    // Computes the next page number from the rows already in the adapter. Integer
                    // division discounts the loading footer row that is present while more pages
                    // remain. Example: with a page size of 20 and 20 jobs, ItemCount is 20 or 21,
                    // so 20 / 20 + 1 = 2.
                    currentPage = adapterJobs.ItemCount / Convert.ToInt32(Constants.PAZE_SIZE) + 1;
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Writing the page into the existing dictionary keeps its reference,
                            // so GetNextJobsList accepts the reply unless a tab change, search or
                            // refresh has replaced jobsData in the meantime.
                            jobsData[ListFilterKeys.Page] = Convert.ToString(currentPage);
                            await GetNextJobsList(jobsData, ct);
                        }
                        catch (OperationCanceledException ocex)
                        {
                            MyLog.LogError("Job list Load cancelled " + ocex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                };
            }

            return view;
        }


        /// <summary>
        /// Runs the first load after the views exist. A stored tab is reloaded with its saved
        /// filters; with no stored tab the fragment defaults to "my", persists that choice and
        /// loads it without stored filters.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            selectedTab = XamEssentialsPreference.SelectedJobTab;
            // Hides the All tab for users without the view-all permission before any tab is shown.
            DisplayTabAll();
            if (!string.IsNullOrEmpty(selectedTab))
            {
                LoadSelectedTabData(selectedTab);
            }
            else
            {
                vFav.Visibility = ViewStates.Invisible;
                vMy.Visibility = ViewStates.Visible;
                vAll.Visibility = ViewStates.Invisible;
                selectedTab = "my";
                SaveSelectedTabName(selectedTab);
                LoadInitialTabData();
            }
        }

        /// <summary>
        /// Looks up every view field from the inflated layout; later methods assume these fields
        /// are set.
        /// </summary>
        private void InitViews(View view)
        {
            rvJobs = view.FindViewById<RecyclerView>(Resource.Id.rvJobs);
            tvFavJobs = view.FindViewById<TextView>(Resource.Id.tvFavJobs);
            tvMyJobs = view.FindViewById<TextView>(Resource.Id.tvMyJobs);
            tvAllJobs = view.FindViewById<TextView>(Resource.Id.tvAllJobs);
            tvNoJobs = view.FindViewById<TextView>(Resource.Id.tvNoJobs);
            relFavJobs = view.FindViewById<RelativeLayout>(Resource.Id.relFavJobs);
            relMyJobs = view.FindViewById<RelativeLayout>(Resource.Id.relMyJobs);
            relAllJobs = view.FindViewById<RelativeLayout>(Resource.Id.relAllJobs);
            relNoJobs = view.FindViewById<RelativeLayout>(Resource.Id.relNoJobs);
            vFav = view.FindViewById<View>(Resource.Id.vFav);
            vMy = view.FindViewById<View>(Resource.Id.vMy);
            vAll = view.FindViewById<View>(Resource.Id.vAll);
            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            fabCreateJob = view.FindViewById<FloatingActionButton>(Resource.Id.fabCreateJob);
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        }

        private void SetIcons()
        {
            FontIcons.SetFabImageDrawable(Activity, fabCreateJob, Resource.String.icon_add, Resource.Color.white, Entities.BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableTopIcon(Activity, tvNoJobs, Resource.Drawable.icon_no_jobs);
        }

        /// <summary>
        /// Wires tab selection, job creation and pull-to-refresh; the colour scheme uses the theme
        /// blue for both progress colours.
        /// </summary>
        private void ClickListeners()
        {
            relFavJobs.Click += FavJobsTabClicked;
            relMyJobs.Click += MyJobsTabClicked;
            relAllJobs.Click += AllJobsTabClicked;
            fabCreateJob.Click += CreateJobOnClick;
            swipeRefreshLayout.Refresh += SwipeRefresh;
            swipeRefreshLayout.SetColorSchemeResources(Resource.Color.theme_blue, Resource.Color.theme_blue);
        }

        /// <summary>
        /// Uses a vertical list with a divider. The adapter set here is replaced by LoadJobsList
        /// whenever a first page arrives.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvJobs.SetLayoutManager(mLayoutManager);
            rvJobs.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.line_divider)));
            adapterJobs = new AdapterJobs(Activity);
            rvJobs.SetAdapter(adapterJobs);
        }

        /// <summary>
        /// Switches to the favourites tab. The active tab is made non-clickable so tapping it again
        /// does not reload, the list is cleared, the tab is saved, and stored filters and the
        /// archive setting are discarded so the new tab starts unfiltered. The search term is kept
        /// across the switch.
        /// </summary>
        private void FavJobsTabClicked(object sender, EventArgs e)
        {
            relFavJobs.Clickable = false;
            relMyJobs.Clickable = true;
            relAllJobs.Clickable = true;
            vFav.Visibility = ViewStates.Visible;
            vMy.Visibility = ViewStates.Invisible;
            vAll.Visibility = ViewStates.Invisible;
            adapterJobs.ClearAll();
            SaveSelectedTabName("fav");
            selectedTab = "fav";
            Helpers.XamEssentialsPreference.RemoveJobsAggregateJson();
            Helpers.XamEssentialsPreference.RemoveShowArchiveJobs();
            IconFilter();
            if (menuReset != null)
            {
                menuReset.SetVisible(false);
            }
            // A new dictionary instance replaces the old one, which makes any reply still in
            // flight for the previous tab stale. Sort joins the sort-option and sort-type
            // preferences, and Filter is an empty JSON object.
            jobsData = new Dictionary<string, string>{
                { ListFilterKeys.Sort, Helpers.XamEssentialsPreference.SortOptionJList+Helpers.XamEssentialsPreference.SortTypeOptionJList},
                    { ListFilterKeys.Page, Convert.ToString(PAGE_START)},
                    { ListFilterKeys.PageSize,Constants.PAZE_SIZE},
                    { ListFilterKeys.Group, string.Empty},
                    { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Dictionary<string, string>())},
                    { ListFilterKeys.List, Helpers.XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                    { ListFilterKeys.Query,searchTerm}
            };
            // The dictionary is handed to JobService.InitialFavJobsFilter before the fetch, so
            // whatever that call does to it is part of the request.
            _jobService.InitialFavJobsFilter(jobsData);
            FetchJobList(jobsData);
        }

        /// <summary>
        /// Same sequence as the favourites tab, except that it marks the "my" tab and passes the
        /// dictionary to InitialMyJobsFilter.
        /// </summary>
        private void MyJobsTabClicked(object sender, EventArgs e)
        {
            relFavJobs.Clickable = true;
            relMyJobs.Clickable = false;
            relAllJobs.Clickable = true;
            vFav.Visibility = ViewStates.Invisible;
            vMy.Visibility = ViewStates.Visible;
            vAll.Visibility = ViewStates.Invisible;
            adapterJobs.ClearAll();
            SaveSelectedTabName("my");
            selectedTab = "my";
            Helpers.XamEssentialsPreference.RemoveJobsAggregateJson();
            Helpers.XamEssentialsPreference.RemoveShowArchiveJobs();
            IconFilter();
            if (menuReset != null)
            {
                menuReset.SetVisible(false);
            }
            jobsData = new Dictionary<string, string>{
                { ListFilterKeys.Sort, Helpers.XamEssentialsPreference.SortOptionJList+Helpers.XamEssentialsPreference.SortTypeOptionJList},
                    { ListFilterKeys.Page, Convert.ToString(PAGE_START)},
                    { ListFilterKeys.PageSize,Constants.PAZE_SIZE},
                    { ListFilterKeys.Group, string.Empty},
                    { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Dictionary<string, string>())},
                    { ListFilterKeys.List, Helpers.XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                    { ListFilterKeys.Query,searchTerm}
            };
            _jobService.InitialMyJobsFilter(jobsData);
            FetchJobList(jobsData);
        }

        /// <summary>
        /// Same sequence as the other tabs, but instead of calling a service method it adds filter
        /// group 0 itself.
        /// </summary>
        private void AllJobsTabClicked(object sender, EventArgs e)
        {
            relFavJobs.Clickable = true;
            relMyJobs.Clickable = true;
            relAllJobs.Clickable = false;
            vFav.Visibility = ViewStates.Invisible;
            vMy.Visibility = ViewStates.Invisible;
            vAll.Visibility = ViewStates.Visible;
            adapterJobs.ClearAll();
            SaveSelectedTabName("all");
            selectedTab = "all";
            Helpers.XamEssentialsPreference.RemoveJobsAggregateJson();
            Helpers.XamEssentialsPreference.RemoveShowArchiveJobs();
            IconFilter();
            if (menuReset != null)
            {
                menuReset.SetVisible(false);
            }
            // Group 0 uses logic "or" with one condition: property "archived", operator "eq",
            // value "false", so the all-jobs list excludes archived jobs. The keys follow the
            // f[group][L] and f[group][F][condition][P/O/V] shape that LoadSelectedTabData also
            // builds.
            jobsData = new Dictionary<string, string>{
                { ListFilterKeys.Sort, Helpers.XamEssentialsPreference.SortOptionJList+Helpers.XamEssentialsPreference.SortTypeOptionJList},
                    { ListFilterKeys.Page, Convert.ToString(PAGE_START)},
                    { ListFilterKeys.PageSize,Constants.PAZE_SIZE},
                    { ListFilterKeys.Group, string.Empty},
                    { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Dictionary<string, string>())},
                    { ListFilterKeys.List, Helpers.XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                    { ListFilterKeys.Query,searchTerm},
                {"f["+0.ToString()+"][L]","or"},{"f["+0.ToString()+"][F]["+0.ToString()+"][P]","archived"}, {"f["+0.ToString()+"][F]["+0.ToString()+"][O]","eq"}, {"f["+0.ToString()+"][F]["+0.ToString()+"][V]","false"}
            };
            FetchJobList(jobsData);
        }

        /// <summary>
        /// Opens job creation only when the create permission holds; otherwise it shows the
        /// permission dialog with the create-job message.
        /// </summary>
        private void CreateJobOnClick(object sender, EventArgs e)
        {
            if (Belrelix.Utility.PermissionServiceJob.CanCreate())
            {
                Intent myIntent = new Intent(Activity, typeof(Activities.Jobs.CreateJobActivity));
                StartActivity(myIntent);
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(Activity, Resources.GetString(Resource.String.PC_create_job));
            }
        }

        /// <summary>
        /// Shows the spinner on the UI thread, then runs GetJobsList on a pool thread. GetJobsList
        /// hides the spinner on each path where the dictionary is still current, and anything that
        /// escapes it is only logged.
        /// </summary>
        private void FetchJobList(Dictionary<string, string> _jobsData)
        {
            progressBar.Visibility = ViewStates.Visible;
            Task.Run(async () =>
            {
                try
                {
                    await GetJobsList(_jobsData);
                }
                catch (OperationCanceledException ocex)
                {
                    MyLog.LogError("Job list Load cancelled " + ocex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Loads the "my" tab with the base parameters and no stored filters; it is used only where
        /// no tab has been stored.
        /// </summary>
        private void LoadInitialTabData()
        {
            jobsData = new Dictionary<string, string>{
                { ListFilterKeys.Sort, Helpers.XamEssentialsPreference.SortOptionJList+Helpers.XamEssentialsPreference.SortTypeOptionJList},
                    { ListFilterKeys.Page, Convert.ToString(PAGE_START)},
                    { ListFilterKeys.PageSize,Constants.PAZE_SIZE},
                    { ListFilterKeys.Group, string.Empty},
                    { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Dictionary<string, string>())},
                    { ListFilterKeys.List, Helpers.XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                    { ListFilterKeys.Query,searchTerm}
            };
            _jobService.InitialMyJobsFilter(jobsData);
            FetchJobList(jobsData);
        }

        /// <summary>
        /// Central reload used by pull-to-refresh, search, search close, reset, filter apply and
        /// resume. It builds the base parameters, syncs the tab underline and clickability, adds
        /// the stored filters or else the tab's default filter, updates the reset button, and then
        /// fetches page one.
        /// </summary>
        private void LoadSelectedTabData(string selectedTab)
        {
            jobsData = new Dictionary<string, string>{
                { ListFilterKeys.Sort, Helpers.XamEssentialsPreference.SortOptionJList+Helpers.XamEssentialsPreference.SortTypeOptionJList},
                    { ListFilterKeys.Page, Convert.ToString(PAGE_START)},
                    { ListFilterKeys.PageSize,Constants.PAZE_SIZE},
                    { ListFilterKeys.Group, string.Empty},
                    { ListFilterKeys.Filter, JsonConvert.SerializeObject(new Dictionary<string, string>())},
                    { ListFilterKeys.List, Helpers.XamEssentialsPreference.SelectedJobsFilterRadioBtn},
                    { ListFilterKeys.Query,searchTerm}
            };
            // A tab name other than the three known values leaves the tab views as they are.
            switch (selectedTab)
            {
                case "fav":
                    vFav.Visibility = ViewStates.Visible;
                    vMy.Visibility = ViewStates.Invisible;
                    vAll.Visibility = ViewStates.Invisible;
                    relFavJobs.Clickable = false;
                    relMyJobs.Clickable = true;
                    relAllJobs.Clickable = true;
                    break;
                case "my":
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    relFavJobs.Clickable = true;
                    relMyJobs.Clickable = false;
                    relAllJobs.Clickable = true;
                    break;
                case "all":
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Invisible;
                    vAll.Visibility = ViewStates.Visible;
                    relFavJobs.Clickable = true;
                    relMyJobs.Clickable = true;
                    relAllJobs.Clickable = false;
                    break;
            }

            // Filters saved for the job list; when it deserializes to null, the else branch
            // applies the tab's default filter instead.
            string jsonString = Helpers.XamEssentialsPreference.JobsAggregateJson;

            aggregateParams = new AggregateParams();
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jsonString);
            if (aggregateParams != null)
            {
                lstFilterList = aggregateParams.Filters;

                String orgJson = "";
                Models.Aggregates.Bucket org = JsonConvert.DeserializeObject<Models.Aggregates.Bucket>(orgJson);
                if (org != null)
                {
                    if (!string.IsNullOrEmpty(org.Name))
                    {
                        // A bucket with a name adds one extra "or" group requiring companyId to
                        // equal that name. The group is appended to aggregateParams.Filters
                        // itself, not to a copy.
                        orgId = org.Name;
                        FilterVM filterVM = new FilterVM();
                        filterVM.Logic = "or";
                        FilterPOV_VM filterPOV_VM = new FilterPOV_VM
                        {
                            Property = "companyId",
                            Operator = "equals",
                            Value = orgId
                        };
                        List<FilterPOV_VM> filtersList = new List<FilterPOV_VM>();
                        filtersList.Add(filterPOV_VM);
                        filterVM.Filters = filtersList;
                        lstFilterList.Add(filterVM);
                    }
                }

                // Flattens each filter group into form-style keys. Example: a group at index 0
                // with logic "and" and the condition status equals "open" yields f[0][L]=and,
                // f[0][F][0][P]=status, f[0][F][0][V]=open, f[0][F][0][O]=eq.
                int filterCount = lstFilterList.Count;
                if (filterCount > 0)
                {
                    {
                        foreach (FilterVM filter in lstFilterList)
                        {
                            jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][L]", filter.Logic);
                            int pCount = filter.Filters.Count;
                            for (var j = 0; j < pCount; j++)
                            {
                                // jobManagers conditions are always sent with the operator
                                // "contains", whatever operator was stored.
                                if (filter.Filters[j].Property.Equals("jobManagers"))
                                {
                                    jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][P]", filter.Filters[j].Property);
                                    jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][V]", filter.Filters[j].Value);
                                    jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][O]", "contains");
                                }
                                else
                                {
                                    jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][P]", filter.Filters[j].Property);
                                    jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][V]", filter.Filters[j].Value);
                                    // Only the stored operator "equals" is translated (to "eq"); a
                                    // condition with any other operator is sent with no O key.
                                    if (filter.Filters[j].Operator.Equals("equals"))
                                    {
                                        jobsData.Add("f[" + lstFilterList.IndexOf(filter) + "][F][" + j + "][O]", "eq");
                                    }
                                }
                            }
                        }
                    }
                }
                ShowHideResetBtn(aggregateParams);
            }
            else
            {
                // With no stored filters, each tab gets its default filter from JobService; an
                // unknown tab name gets none.
                switch (selectedTab)
                {
                    case "fav":
                        _jobService.InitialFavJobsFilter(jobsData);
                        break;
                    case "my":
                        _jobService.InitialMyJobsFilter(jobsData);
                        break;
                    case "all":
                        _jobService.InitialAllJobsFilter(jobsData);
                        break;
                }
                ShowHideResetBtn(aggregateParams);
            }
            FetchJobList(jobsData);

        }


        /// <summary>
        /// Fetches page one on a background thread and replaces the list. The reference check
        /// against jobsData runs twice: once after the await, and again on the UI thread, because a
        /// newer load may begin while the update is still queued.
        /// </summary>
        private async Task GetJobsList(Dictionary<string, string> jobsData)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Cancellation thrown inside this try is caught by the general catch below, so
                    // it ends up as a toast rather than reaching FetchJobList's cancellation
                    // handler.
                    ct.ThrowIfCancellationRequested();
                    var result = await _jobService.JobsList(jobsData);
                    ct.ThrowIfCancellationRequested();
                    // A stale reply returns without touching the spinner; jobsData is only
                    // replaced by code that goes on to call FetchJobList, so the newer load shows
                    // the spinner and hides it when it finishes.
                    if (!ReferenceEquals(jobsData, this.jobsData))
                        return;
                    if (result != null)
                    {
                        AnalyticsHelper.TrackEvent("Job.List");
                        lstJobs = result.Data;
                        TOTAL_ITEMS = result.Total;
                        // The listener receives the total item count from the server response.
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            if (!ReferenceEquals(jobsData, this.jobsData))
                                return;
                            progressBar.Visibility = ViewStates.Gone;
                            LoadJobsList(lstJobs);

                            // Example: 20 rows received of 57 in total adds the loading footer and
                            // leaves paging open; 57 of 57 marks the last page. If the list or the
                            // total is null, the lifted comparison is false and the result counts
                            // as the last page.
                            if (lstJobs?.Count < TOTAL_ITEMS)
                            {
                                adapterJobs.AddLoadingFooter();
                                isLastPage = false;
                            }
                            else
                            {
                                isLastPage = true;
                            }

                            // Copying the flags back and clearing serviceCalled lets the listener
                            // raise LoadMoreEvent again.
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                    else
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            progressBar.Visibility = ViewStates.Gone;
                        });
                    }
                }
                catch (Exception ex)
                {
                    // A message equal to the 429 status constant logs the user out; any other
                    // failure shows the timeout toast. In both cases the listener is reset so
                    // scrolling can retry.
                    Activity.RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(Activity);
                        }
                        else
                        {
                            Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
            }
            else
            {
                // When the host is unreachable, no request is sent; only the spinner is hidden and
                // the connection message shown.
                Activity.RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// A new adapter is created for every first page, so rows and any loading footer from
        /// earlier loads are dropped with the old one. The click listener is attached only when
        /// there are rows, and an empty or null list shows the empty state instead.
        /// </summary>
        private void LoadJobsList(List<JobList> lstJobs)
        {
            adapterJobs = new AdapterJobs(Activity);
            rvJobs.SetAdapter(adapterJobs);
            if (lstJobs?.Count > 0)
            {
                relNoJobs.Visibility = ViewStates.Gone;
                rvJobs.Visibility = ViewStates.Visible;
                adapterJobs.ClearAll();
                adapterJobs.AddAll(lstJobs);
                adapterJobs.setItemClickListner(this);
            }
            else
            {
                relNoJobs.Visibility = ViewStates.Visible;
                rvJobs.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Opens the job details screen and passes the job's Id as the "JobId" extra.
        /// </summary>
        public void onItemClick(View v, JobList item, int position)
        {
            intent = new Intent(Context, typeof(Activities.Jobs.JobDetailsActivity));
            intent.PutExtra("JobId", item.Id);
            StartActivity(intent);
        }

        private void SaveSelectedTabName(string tabName)
        {
            Helpers.XamEssentialsPreference.SelectedJobTab = tabName;
        }

        /// <summary>
        /// Reloads the current tab with its stored filters. The swipe indicator is cleared at once
        /// because the progress bar tracks the actual load.
        /// </summary>
        private void SwipeRefresh(object sender, EventArgs e)
        {
            LoadSelectedTabData(selectedTab);
            swipeRefreshLayout.Refreshing = false;
        }



        /// <summary>
        /// Upper-cased search text, sent as the Query key of every new parameter dictionary; an
        /// empty string means no search.
        /// </summary>
        String searchTerm = string.Empty;
        /// <summary>
        /// Until this runs the menu fields are null, which is why the other methods check menuReset
        /// and menuFilter before using them. After configuring the menu and search view, it reads
        /// the stored filters again so the reset item matches them.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.menu_item_search, menu);
            menuSearch = menu.FindItem(Resource.Id.action_search);
            menuFilter = menu.FindItem(Resource.Id.action_filter);
            menuReset = menu.FindItem(Resource.Id.action_reset);
            IMenuItem menuAdd = menu.FindItem(Resource.Id.action_add);
            // The shared search menu also has an add item, which this screen hides; jobs are
            // created from the floating button.
            menuAdd.SetVisible(false);
            SetMenuIcons();
            searchView = (Android.Support.V7.Widget.SearchView)menuSearch.ActionView;
            searchView.Focusable = false;
            searchView.QueryHint = "Search";
            var closeButton = (ImageView)searchView.FindViewById(Resource.Id.search_close_btn);
            // The close button gets its own handler so that closing the search reloads the list
            // without the query.
            closeButton.Click += SearchCloseBtnClick;
            var searchButton = (ImageView)searchView.FindViewById(Resource.Id.search_button);
            FontIcons.SetIconForImageView(Activity, searchButton, Resource.String.icon_search, Resource.Color.white, Entities.BelrelixEntity.IconSizes.ICON_20);
            searchView.SetOnQueryTextListener(this);

            string jsonString = Helpers.XamEssentialsPreference.JobsAggregateJson;

            aggregateParams = new AggregateParams();
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jsonString);
            if (aggregateParams != null)
            {
                lstFilterList = aggregateParams.Filters;

                String orgJson = "";
                Models.Aggregates.Bucket org = JsonConvert.DeserializeObject<Models.Aggregates.Bucket>(orgJson);
                if (org != null)
                {
                    if (!string.IsNullOrEmpty(org.Name))
                    {
                        orgId = org.Name;
                        FilterVM filterVM = new FilterVM();
                        filterVM.Logic = "or";
                        FilterPOV_VM filterPOV_VM = new FilterPOV_VM
                        {
                            Property = "companyId",
                            Operator = "equals",
                            Value = orgId
                        };
                        List<FilterPOV_VM> filtersList = new List<FilterPOV_VM>();
                        filtersList.Add(filterPOV_VM);
                        filterVM.Filters = filtersList;
                        lstFilterList.Add(filterVM);
                    }
                }
            }
            // With no stored filters this only has an effect when the archived switch is on, since
            // each tab's branch needs a non-null aggregate otherwise.
            ShowHideResetBtn(aggregateParams);
        }

        public override void OnPrepareOptionsMenu(IMenu menu) { base.OnPrepareOptionsMenu(menu); }

        /// <summary>
        /// Sets both menu icons. The filter icon turns yellow through IconFilterApplied when the
        /// stored aggregate has at least one filter group, and stays white when the preference is
        /// empty or has no groups.
        /// </summary>
        private void SetMenuIcons()
        {
            FontIcons.SetMenuIcon(Activity, menuReset, Resource.String.icon_reset, Resource.Color.white, Entities.BelrelixEntity.IconSizes.ICON_20);
            FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.white, Entities.BelrelixEntity.IconSizes.ICON_24);
            string jsonString = Helpers.XamEssentialsPreference.JobsAggregateJson;

            if (!string.IsNullOrEmpty(jsonString))
            {
                aggregateParams = new AggregateParams();
                aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jsonString);
                if (aggregateParams != null)
                {
                    lstFilterList = aggregateParams.Filters;

                    int filterCount = lstFilterList.Count;
                    if (filterCount > 0)
                    {
                        IconFilterApplied();
                    }
                    else
                    {
                        IconFilter();
                    }
                }
            }
            else
            {
                IconFilter();
            }
        }

        /// <summary>
        /// Returning false leaves typing to the SearchView; the list is searched only on submit.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            return false;
        }

        /// <summary>
        /// If a page is still loading, its footer is removed and the flag cleared before the
        /// reload, which replaces the list and its parameters with new ones.
        /// </summary>
        public bool OnQueryTextSubmit(string query)
        {
            if (adapterJobs.isLoading)
            {
                adapterJobs.RemoveLoadingFooter();
                isLoading = false;
            }
            // The query is upper-cased before it is stored; LoadSelectedTabData then puts it in
            // the Query key.
            searchTerm = query.ToUpper();

            LoadSelectedTabData(selectedTab);
            return false;
        }

        /// <summary>
        /// Clears and collapses the search view, drops the search term, and reloads the tab saved
        /// in preferences with its stored filters.
        /// </summary>
        private void SearchCloseBtnClick(object sender, EventArgs e)
        {
            searchView.SetQuery("", false);
            searchView.ClearFocus();
            searchView.OnActionViewCollapsed();
            searchTerm = string.Empty;
            selectedTab = XamEssentialsPreference.SelectedJobTab;
            LoadSelectedTabData(selectedTab);
        }

        /// <summary>
        /// Filter opens the filter screen once per visit and passes the current search under the
        /// "SerachTerm" extra. Reset drops the stored filters and the archive setting, then
        /// reloads, so LoadSelectedTabData falls back to the tab's default filter. The search item
        /// is consumed here so it only expands.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            switch (id)
            {
                case Resource.Id.action_filter:
                    if (_isclicked)
                        return true;
                    _isclicked = true;
                    intent = new Intent(Context, typeof(Activities.Jobs.JobsFilterActivity));
                    intent.PutExtra("SerachTerm", searchTerm);
                    StartActivity(intent);
                    return true;
                case Resource.Id.action_reset:
                    Helpers.XamEssentialsPreference.RemoveJobsAggregateJson();
                    Helpers.XamEssentialsPreference.RemoveShowArchiveJobs();
                    menuReset.SetVisible(false);
                    IconFilter();
                    LoadSelectedTabData(selectedTab);
                    return true;
                case Resource.Id.action_search:
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Handles messages whose "Type" extra is "applyFilterBtnclick": it reloads the saved tab
        /// with its stored filters, then clears the receiver's _serviceCalled flag and the shared
        /// isJobBroadcast flag. Other types are ignored.
        /// </summary>
        public void ProcessIntentMessage(Intent intent)
        {
            if (intent != null)
            {
                type = intent.GetStringExtra("Type");
                switch (type)
                {
                    case "applyFilterBtnclick":
                        selectedTab = XamEssentialsPreference.SelectedJobTab;
                        LoadSelectedTabData(selectedTab);
                        _receiver._serviceCalled = false;
                        Constants.isJobBroadcast = false;
                        break;
                }

            }
        }

        public override void OnPause()
        {
            //Unregistering receiver
            base.OnPause();

            // The receiver is unregistered only while Constants.isJobBroadcast is set; after that
            // _receiver is null, and a new one is registered only in OnCreate.
            if ((_receiver != null) && (Constants.isJobBroadcast))
            {
                localBroadcastManager.UnregisterReceiver(_receiver);
                _receiver = null;
                Constants.isJobBroadcast = false;
            }
        }

        /// <summary>
        /// Appends the next page on a background thread. It checks the request is still current
        /// both after the await and again on the UI thread; a stale reply only clears the loading
        /// flags, so a tab change during paging adds nothing to the new list.
        /// </summary>
        private async Task GetNextJobsList(Dictionary<string, string> jobsData, CancellationToken ct)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var result = await _jobService.JobsList(jobsData);
                    ct.ThrowIfCancellationRequested();
                    if (!ReferenceEquals(jobsData, this.jobsData))
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            isLoading = false;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                        return;
                    }
                    if (result != null)
                    {
                        lstJobs = result.Data;
                        TOTAL_ITEMS = result.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            if (!ReferenceEquals(jobsData, this.jobsData))
                            {
                                isLoading = false;
                                onScrollListener.isLoading = isLoading;
                                onScrollListener.serviceCalled = false;
                                return;
                            }
                            // The footer is removed before the rows are appended, so new jobs go
                            // after the existing ones rather than after the footer row.
                            adapterJobs.RemoveLoadingFooter();
                            isLoading = false;
                            if (lstJobs != null)
                            {
                                adapterJobs.AddAll(lstJobs);
                                // ItemCount is read before the footer is re-added, so it counts
                                // jobs only. Example: 40 jobs of 57 adds the footer again; after
                                // the third page brings the count to 57 it does not, and paging
                                // stops.
                                if (adapterJobs.ItemCount < TOTAL_ITEMS)
                                {
                                    adapterJobs.AddLoadingFooter();
                                    isLastPage = false;
                                }
                                else
                                {
                                    isLastPage = true;
                                }
                            }

                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                    else
                    {
                        // A null result stops the loading state but leaves isLastPage as it was,
                        // so scrolling can request the same page again.
                        Activity.RunOnUiThread(() =>
                        {
                            adapterJobs.RemoveLoadingFooter();
                            isLoading = false;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                }

                catch (Exception ex)
                {
                    // Same failure handling as GetJobsList, except that the loading footer is
                    // removed instead of the spinner being hidden.
                    Activity.RunOnUiThread(() =>
                    {
                        adapterJobs.RemoveLoadingFooter();
                        isLoading = false;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(Activity);
                        }
                        else
                        {
                            Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    adapterJobs.RemoveLoadingFooter();
                    isLoading = false;
                    Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }

        /// <summary>
        /// Decides whether the reset item and the yellow filter icon are shown. With the archived
        /// switch on, both are shown for any tab. Otherwise each tab counts only filters beyond its
        /// own defaults. A null aggregate with the switch off, or a null reset item, leaves the
        /// menu unchanged.
        /// </summary>
        private void ShowHideResetBtn(AggregateParams aggregateParams)
        {
            bool showArchivedJobs = XamEssentialsPreference.ArchivedJobsSwitch;
            switch (selectedTab)
            {
                case "fav":
                    if (showArchivedJobs)
                    {
                        if (menuReset != null)
                        {
                            menuReset.SetVisible(true);
                            IconFilterApplied();
                        }
                    }
                    else
                    {
                        if (aggregateParams != null)
                        {
                            // Favourites ignore groups whose first condition is on likes or
                            // archived. Example: a likes group and a status group give a count of
                            // 1, so reset is shown.
                            int filterCount = aggregateParams.Filters.Where((p) =>
                            {
                                return p.Filters[0].Property != "likes" && p.Filters[0].Property != "archived";
                            }).Count();
                            if (filterCount > 0)
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(true);
                                    IconFilterApplied();
                                }
                            }
                            else
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(false);
                                    IconFilter();
                                }
                            }
                        }
                    }

                    break;
                case "my":
                    if (showArchivedJobs)
                    {
                        if (menuReset != null)
                        {
                            menuReset.SetVisible(true);
                            IconFilterApplied();
                        }
                    }
                    else
                    {
                        if (aggregateParams != null)
                        {
                            // The "my" tab keeps groups that have a condition that is neither
                            // selected nor on archived, then counts every condition in those
                            // groups, not just the matching ones.
                            int filterCount = aggregateParams.Filters.Select(r => r.Filters).Where((p) =>
                            {
                                return p.Any((q) => !q.isSelected && q.Property != "archived");
                            }).SelectMany(p => p).ToList().Count();
                            if (filterCount > 0)
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(true);
                                    IconFilterApplied();
                                }
                            }
                            else
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(false);
                                    IconFilter();
                                }
                            }
                        }
                    }


                    break;
                case "all":
                    if (showArchivedJobs)
                    {
                        if (menuReset != null)
                        {
                            menuReset.SetVisible(true);
                            IconFilterApplied();
                        }
                    }
                    else
                    {
                        if (aggregateParams != null)
                        {
                            // The all tab ignores groups whose first condition is on archived; an
                            // empty filter list counts as 1, so reset is shown in that case too.
                            int filterCount = aggregateParams.Filters.Count() != 0 ? aggregateParams.Filters.Where((p) =>
                            {
                                return p.Filters[0].Property != "archived";
                            }).Count() : 1;
                            if (filterCount > 0)
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(true);
                                    IconFilterApplied();
                                }
                            }
                            else
                            {
                                if (menuReset != null)
                                {
                                    menuReset.SetVisible(false);
                                    IconFilter();
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the white filter icon; does nothing before the menu has been created.
        /// </summary>
        private void IconFilter()
        {
            if (menuFilter != null)
            {
                FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.white, Entities.BelrelixEntity.IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Tints the filter icon yellow to signal active filters, under the same menu null check.
        /// </summary>
        private void IconFilterApplied()
        {
            if (menuFilter != null)
            {
                FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.yellow, Entities.BelrelixEntity.IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Only changes visibility; selectedTab is not changed, so a stored "all" tab is still
        /// loaded.
        /// </summary>
        private void DisplayTabAll()
        {
            if (Belrelix.Utility.PermissionServiceJob.CanViewAll())
            {
                relAllJobs.Visibility = ViewStates.Visible;
            }
            else
            {
                relAllJobs.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Refreshes FeaturePermission.UserEntities from the permission service. A null result
        /// keeps the previous value, and failures show the same logout or toast handling as the
        /// list loads.
        /// </summary>
        private async Task GetUserEntities()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    UserEntities result = await _permissionService.GetUserEntities();
                    ct.ThrowIfCancellationRequested();
                    if (result != null)
                    {
                        FeaturePermission.UserEntities = result;
                    }
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {

                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(Activity);
                        }
                        else
                        {
                            Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    Droid.AndroidHelpers.MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }


        /// <summary>
        /// When reloadJobList is set, clears it and reloads the current tab, or the default "my"
        /// tab if none is selected. After a job was created, permissions are refreshed on a
        /// background task that is not awaited, so the list reload runs alongside it. _isclicked is
        /// reset on every resume so the filter item works again after returning from the filter
        /// screen.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (reloadJobList)
            {
                reloadJobList = false;
                if (jobCreated)
                {
                    jobCreated = false;
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetUserEntities();
                        }
                        catch (OperationCanceledException ocex)
                        {
                            MyLog.LogError("User entities Load cancelled " + ocex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                }
                if (!string.IsNullOrWhiteSpace(selectedTab))
                {
                    LoadSelectedTabData(selectedTab);
                }
                else
                {
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    selectedTab = "my";
                    SaveSelectedTabName(selectedTab);
                    LoadInitialTabData();
                }
            }
            _isclicked = false;
        }
    }
}
