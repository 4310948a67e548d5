/*
 * Lets the user pick jobs to filter the candidate list by, and stores the choice inside the
 * candidate aggregate filter JSON kept in preferences. OnCreate reads that JSON and collects the
 * job-id conditions already saved, so matching rows start checked. It then fetches the total job
 * count and the first page through JobService. Later pages are fetched by asking again with a
 * larger PazeSize and appending only rows with new Values, while LoadJobsList merges the adapter's
 * selected rows back into each freshly loaded list. Applying, the back key and the toolbar arrow
 * each rewrite the single "or" group of job-id conditions when the adapter reports checked rows;
 * applying also broadcasts a refresh, and going back returns the checked count as JobCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.Models.Common;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using AToolbar = Android.Support.V7.Widget.Toolbar;
using AFloatingActionButton = Android.Support.Design.Widget.FloatingActionButton;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so the activity is not
    /// recreated and the in-memory lists and paging state survive them.
    /// </summary>
    [Activity(Label = "Jobs",
                    Theme = "@style/AppTheme",
                    ScreenOrientation = ScreenOrientation.Portrait,
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class FilterJobActivity : AppCompatActivity, SearchView.IOnQueryTextListener
    {
        AToolbar toolbar;
        RecyclerView rvFilterJobs;
        LinearLayoutManager mLayoutManager;
        AdapterFilterJobs adapterFilterJobs;
        JobService _jobService;
        /// <summary>
        /// lstJobs holds every row currently shown, grown page by page; lstNextJobs is the latest
        /// page response; listSelectedJobs is what the adapter last returned from GetCheckedItems.
        /// </summary>
        List<LookupVM> lstJobs, lstNextJobs, listSelectedJobs;
        /// <summary>
        /// Public and static; assigned each time the menu is prepared and hidden again after Clear
        /// all.
        /// </summary>
        public static IMenuItem menuClearAll;
        AFloatingActionButton fabFilterJobs;
        SearchView svFilterJobs;
        AggregateParams aggregateParams;
        /// <summary>
        /// lstFilterPOV_Applied holds the conditions built on the last save; lstSelectedJobs holds
        /// conditions whose Value marks a row as checked, seeded from the saved JSON and extended
        /// in LoadJobsList.
        /// </summary>
        List<FilterPOV_VM> lstFilterPOV_Applied;
        List<FilterPOV_VM> lstSelectedJobs;
        string keyword, selectedCandidateTab, candAggregate;
        /// <summary>
        /// Set true only after GetSelectedJobs saves a job group; the apply click reads it for its
        /// toast and resets it.
        /// </summary>
        public bool filterApplied;
        public bool isLastPage, isLoading;
        /// <summary>
        /// Count of checked rows from the last GetSelectedJobs that got rows, returned as JobCount;
        /// it keeps its earlier value, 0 at first, when the adapter returns none.
        /// </summary>
        int selectedItemsCount;
        /// <summary>
        /// A row count, not an offset: after each full page it grows by PAZE_SIZE_10, and the next
        /// request asks for that many rows.
        /// </summary>
        private int PazeSize;
        /// <summary>
        /// Filled by GetAggregatedJobsCount and compared with PazeSize to decide whether another
        /// page exists.
        /// </summary>
        private int TOTAL_JOBS;
        PaginationRVOnScrollListener_v2 onScrollListener;
        JobListParams jobListParams;
        ImageView closeButton;
        LocalBroadcastManager localBroadcastManager;
        LinearLayout linNoData;
        TextView tvMesg;
        /// <summary>
        /// aggregateParams set here is only a default; OnCreate replaces it with the deserialized
        /// saved JSON.
        /// </summary>
        public FilterJobActivity()
        {
            _jobService = JobService.Instance;
            aggregateParams = new AggregateParams();
            PazeSize = Constants.PAZE_SIZE_10;
            localBroadcastManager = LocalBroadcastManager.GetInstance(this);
        }

        /// <summary>
        /// Views, layout manager and adapter are built first because the scroll listener needs
        /// mLayoutManager and its LoadMore handler uses adapterFilterJobs. Being async void, the
        /// awaited load finishes after the framework has regained control.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.filterjobs_activity);
            InitViews();
            SetIcons();
            SetRecyclerviewLayoutManager();

            lstJobs = new List<LookupVM>();

            selectedCandidateTab = XamEssentialsPreference.SelectedCandidateTab;
            candAggregate = XamEssentialsPreference.CandidateAggregateJson;
            // aggregateParams.Filters is read right after this, so the saved JSON must contain a
            // filter list.
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(candAggregate);

            //Added preselected records
            // This flattens every condition of any filter group that holds a job-id condition, so
            // the screen opens with the previously saved jobs marked as selected.
            lstSelectedJobs = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "jobApplications.jobId")).SelectMany(p => p).ToList();

            // The listener starts with the field defaults, false for both isLastPage and
            // isLoading.
            onScrollListener = new PaginationRVOnScrollListener_v2(mLayoutManager);
            rvFilterJobs.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                // Work is posted on a Handler after HANDLER_DELAY; it drops any loading footer,
                // then requests with the current, already enlarged PazeSize and the current
                // keyword, so paging stays inside an active search.
                onScrollListener.LoadMoreEvent += (s, a) =>
                 {
                     isLoading = true;
                     Handler h = new Handler();
                     Action myAction = async () =>
                     {
                         if (adapterFilterJobs.isLoading)
                             adapterFilterJobs.removeLoadingFooter();
                         jobListParams = new JobListParams(selectedCandidateTab, PazeSize, keyword);
                         await GetNextJobList(jobListParams);
                     };
                     h.PostDelayed(myAction, Constants.HANDLER_DELAY);
                 };
            }

           // The count must arrive before the first page, because LoadJobsList compares against
           // TOTAL_JOBS.
           await GetAggregatesJobCount(selectedCandidateTab);
        }


        /// <summary>
        /// The FAB gets a plus icon and the empty-state text tvMesg gets an icon drawn above it.
        /// </summary>
        private void SetIcons()
        {
            AndroidHelpers.FontIcons.SetFabImageDrawable(this, fabFilterJobs, Resource.String.FA_CIRCLE_PLUS, Resource.Color.White, BelrelixEntity.IconSizes.ICON_24);
            AndroidHelpers.FontIcons.SetDrawableTopIcon(this, tvMesg, Resource.String.Part_FontAwesome, Resource.Color.GrayDark_DDD, BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// The toolbar arrow saves the selection and returns the count like the back key does, but
        /// without calling base.OnBackPressed.
        /// </summary>
        private void InitViews()
        {
            toolbar = FindViewById<AToolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.back_ios);
            toolbar.NavigationClick += (e, o) =>
            {
                GetSelectedJobs();
                PassCount();
            };
            rvFilterJobs = FindViewById<RecyclerView>(Resource.Id.rvFilterJobs);
            fabFilterJobs = FindViewById<AFloatingActionButton>(Resource.Id.fabFilterJobs);
            svFilterJobs = FindViewById<SearchView>(Resource.Id.svFilterJobs);
            tvMesg = FindViewById<TextView>(Resource.Id.tvMesg);
            tvMesg.Text = "No Jobs";
            // The close button is looked up inside the SearchView by the support library's
            // search_close_btn id so clearing a search can reload the unfiltered list.
            closeButton = svFilterJobs.FindViewById<ImageView>(Resource.Id.search_close_btn);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            // Runs last because it wires handlers onto views found above.
            ClickListeners();
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvFilterJobs.SetLayoutManager(mLayoutManager);
            rvFilterJobs.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.linedivider3)));
            adapterFilterJobs = new AdapterFilterJobs(this);
            rvFilterJobs.SetAdapter(adapterFilterJobs);
        }

        private void ClickListeners()
        {
            fabFilterJobs.Click += ApplyJobFilterClick;
            closeButton.Click += SearchCloseBtnClick;
            // A tap on the SearchView expands it as if it were opened from an action bar.
            svFilterJobs.Click += SearchFilterJobsOnClick;
            svFilterJobs.SetOnQueryTextListener(this);
        }

        private void SearchFilterJobsOnClick(object sender, EventArgs e)
        {
            svFilterJobs.OnActionViewExpanded();
        }

        /// <summary>
        /// The selection is saved first so the toast shows only when that save produced a job
        /// group. The static Constants flags and the ACTION_RECEIVER broadcast with Type
        /// applyFilterBtnclick let a listening screen refresh; the activity then finishes without
        /// SetResult.
        /// </summary>
        private void ApplyJobFilterClick(object sender, EventArgs e)
        {
            GetSelectedJobs();
            if (filterApplied)
            {
                MyToast.ToastShort(this, "Filter applied");
                filterApplied = false;
            }
            Constants.FLAG_FINISH_ACTIVITY = true;
            Constants.isCandBroadcast = true;
            Intent refreshIntent = new Intent(Constants.ACTION_RECEIVER);
            refreshIntent.PutExtra("Type", "applyFilterBtnclick");
            localBroadcastManager.SendBroadcast(refreshIntent);
            Finish();
        }

        /// <summary>
        /// Example: checked rows with Values "7" and "9" become one FilterVM with Logic "or" and
        /// two equals conditions on jobApplications.jobId, which replaces every earlier group
        /// holding a job-id condition.
        /// </summary>
        private void GetSelectedJobs()
        {
            listSelectedJobs = adapterFilterJobs.GetCheckedItems();
            // On a null or empty result nothing is saved, and filterApplied and selectedItemsCount
            // keep their earlier values.
            if (listSelectedJobs?.Count > 0)
            {
                IEnumerable<LookupVM> checkedJobItems = listSelectedJobs.Where(p => p.isChecked);
                List<LookupVM> lstSelJobs = checkedJobItems.ToList();
                selectedItemsCount = lstSelJobs.Count;
                if (selectedItemsCount > 0)
                {
                    FilterVM filterVM = new FilterVM();
                    filterVM.Logic = "or";

                    lstFilterPOV_Applied = new List<FilterPOV_VM>();
                    for (int i = 0; i < selectedItemsCount; i++)
                    {
                        string SelValue = lstSelJobs[i].Value;
                        FilterPOV_VM lstFilterPOV = new FilterPOV_VM { Property = "jobApplications.jobId", Operator = "equals", Value = SelValue };
                        lstFilterPOV_Applied.Add(lstFilterPOV);

                    }
                    filterVM.Filters = lstFilterPOV_Applied;

                    // addedJobs holds the inner condition lists themselves; List.Contains compares
                    // these list objects by reference, so only groups whose Filters list was found
                    // here are removed and other filters stay.
                    var addedJobs = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "jobApplications.jobId")).ToList();

                    aggregateParams.Filters.RemoveAll(item => addedJobs.Contains(item.Filters));

                    //Add job filter
                    aggregateParams.Filters.Add(filterVM);
                    // Saved at once, so the stored JSON matches the screen even when it is left
                    // through back rather than apply.
                    XamEssentialsPreference.CandidateAggregateJson = JsonConvert.SerializeObject(aggregateParams);
                    filterApplied = true;
                }
                else
                {
                    // Rows were returned but none is checked, which is treated like clearing: job
                    // groups are dropped and the JSON saved.
                    filterApplied = false;
                    RemoveSelectedItemsAndSaveJson();
                }
            }
        }

        /// <summary>
        /// Same selection and removal as in GetSelectedJobs without adding a new group; used by
        /// Clear all and by a save with nothing checked.
        /// </summary>
        private void RemoveSelectedItemsAndSaveJson()
        {
            var addedJobs = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "jobApplications.jobId")).ToList();
            aggregateParams.Filters.RemoveAll(item => addedJobs.Contains(item.Filters));
            XamEssentialsPreference.CandidateAggregateJson = JsonConvert.SerializeObject(aggregateParams);
        }

        /// <summary>
        /// When the exception message equals STATUS_CODE_429 the user is logged out; any other
        /// exception shows TIMEOUT_ERROR; an unreachable host shows CONNECTION_MESG and nothing is
        /// loaded.
        /// </summary>
        private async Task GetAggregatesJobCount(string _selectedCandidateTab)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    TOTAL_JOBS = await _jobService.GetAggregatedJobsCount(_selectedCandidateTab);
                    // The first page always uses an empty keyword.
                    jobListParams = new JobListParams(selectedCandidateTab, PazeSize, string.Empty);
                    await GetJobList(jobListParams);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                        return;
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Replaces lstJobs with the response and rebuilds the adapter through LoadJobsList; used
        /// for the first load, search submit and search clear.
        /// </summary>
        private async Task GetJobList(JobListParams jobListParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    lstJobs = new List<LookupVM>();
                    lstJobs = await _jobService.GetJobList(jobListParams);
                    LoadJobsList(lstJobs);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
            // Cleared on every path, failure included, so the scroll listener can request again.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Keeps adapter selections across a list replacement: selections not yet in
        /// lstSelectedJobs are recorded there and, when missing from the new rows, appended so they
        /// stay visible.
        /// </summary>
        private void LoadJobsList(List<LookupVM> lstJobs)
        {
            // Counted before selected rows are appended, so appended rows cannot make a short page
            // look full.
            int fetchedCount = lstJobs?.Count ?? 0;
            if (lstJobs?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvFilterJobs.Visibility = ViewStates.Visible;
                List<LookupVM> selectedJobList = adapterFilterJobs.GetSelectedItems();
                if (selectedJobList?.Count > 0)
                {
                    List<LookupVM> selecteditem = selectedJobList
                    .Where(x => !lstSelectedJobs.Any(y => x.Value == y.Value)).ToList();
                    if (selecteditem?.Count > 0)
                    {
                        for (int i = 0; i < selecteditem.Count; i++)
                        {
                            FilterPOV_VM selectedFilter = new FilterPOV_VM();
                            selectedFilter.Value = selecteditem[i].Value;
                            selectedFilter.isSelected = selecteditem[i].isChecked;
                            lstSelectedJobs.Add(selectedFilter);
                        }
                        List<LookupVM> selItemList = selecteditem
                        .Where(x => !lstJobs.Any(y => x.Value == y.Value)).ToList();
                        lstJobs.AddRange(selItemList);
                    }
                    else
                    {
                        // Every adapter selection is already known here: selected rows missing
                        // from the new list are appended unchecked, and lstSelectedJobs is trimmed
                        // to the adapter's selections when it holds more. The marking loop below
                        // checks those appended rows again, since their Values stay in
                        // lstSelectedJobs.
                        List<LookupVM> selecteditem1 = selectedJobList
                       .Where(x => !lstJobs.Any(y => x.Value == y.Value)).ToList();
                        foreach (var item in selecteditem1)
                        {
                            item.isChecked = false;
                            lstJobs.Add(item);
                        }

                        if (selectedJobList.Count < lstSelectedJobs.Count)
                        {
                            lstSelectedJobs = lstSelectedJobs
                            .Where(x => selectedJobList.Any(y => x.Value == y.Value)).ToList();
                        }
                    }

                }
                // Marks each row whose Value matches any saved or recorded selection.
                if (lstSelectedJobs?.Count > 0)
                {
                    foreach (var itemJob in lstJobs)
                    {
                        for (int i = 0; i < lstSelectedJobs.Count; i++)
                        {
                            if (itemJob.Value == lstSelectedJobs[i].Value)
                            {
                                itemJob.isChecked = true;

                            }
                        }
                    }
                }
                // Clearing and refilling from lstJobs also drops any earlier loading footer and
                // stale rows.
                adapterFilterJobs.ClearAll();
                adapterFilterJobs.addAll(lstJobs);

                adapterFilterJobs.NotifyDataSetChanged();
                // Example: TOTAL_JOBS 25, PazeSize 10 and 10 rows fetched give 25 - 10 = 15 > 0
                // and 10 >= 10, so a footer is added and PazeSize becomes 20. A short response or
                // a reached total marks the last page.
                int nextPaze = TOTAL_JOBS - PazeSize;
                if (nextPaze > 0 && fetchedCount >= PazeSize)
                {
                    isLastPage = false;
                    adapterFilterJobs.addLoadingFooter();
                    PazeSize = PazeSize + Constants.PAZE_SIZE_10;
                }
                else
                {
                    isLastPage = true;
                }
            }
            else
            {
                // A null or empty response shows the no-data layout and leaves isLastPage
                // unchanged.
                linNoData.Visibility = ViewStates.Visible;
                rvFilterJobs.Visibility = ViewStates.Gone;
            }
            onScrollListener.isLastPage = isLastPage;
            onScrollListener.isLoading = isLoading;
        }

        /// <summary>
        /// Appends, one by one to both lstJobs and the adapter, only rows whose Value is not listed
        /// yet, then re-marks rows matching the adapter's selected items.
        /// </summary>
        private async Task GetNextJobList(JobListParams jobListParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    lstNextJobs = await _jobService.GetJobList(jobListParams);
                    if (lstNextJobs != null)
                    {
                        // Each larger request returns the earlier rows again, so only rows whose
                        // Value is not yet listed are appended.
                        List<LookupVM> lstItems = lstNextJobs.Where(x => !lstJobs.Any(y => x.Value == y.Value)).ToList();
                        if (lstItems != null)
                        {
                            foreach (var itemJob in lstItems)
                            {
                                lstJobs.Add(itemJob);
                                adapterFilterJobs.Add(itemJob);
                            }
                        }
                        List<LookupVM> selectedJobList = adapterFilterJobs.GetSelectedItems();
                        if (selectedJobList?.Count > 0)
                        {
                            foreach (var itemJob in lstJobs)
                            {
                                for (int i = 0; i < selectedJobList.Count; i++)
                                {
                                    if (itemJob.Value == selectedJobList[i].Value)
                                    {
                                        itemJob.isChecked = true;
                                    }
                                }
                            }
                            adapterFilterJobs.NotifyDataSetChanged();
                        }

                    }
                    // Continuing the example: PazeSize 20 with 20 rows returned gives 25 - 20 = 5
                    // > 0, so PazeSize becomes 30; that request returns 25 rows, 25 - 30 is
                    // negative and paging stops.
                    int nextPaze = TOTAL_JOBS - PazeSize;
                    if (nextPaze > 0 && lstNextJobs?.Count >= PazeSize)
                    {
                        isLastPage = false;
                        adapterFilterJobs.addLoadingFooter();
                        PazeSize = PazeSize + Constants.PAZE_SIZE_10;
                    }
                    else
                    {
                        isLastPage = true;
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
            // isLoading is reset only here; GetJobList leaves it as it is.
            isLoading = false;
            onScrollListener.isLastPage = isLastPage;
            onScrollListener.isLoading = isLoading;
            onScrollListener.serviceCalled = false;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.filter_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Clear all is shown only while lstSelectedJobs has entries.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            menuClearAll = menu.FindItem(Resource.Id.action_clearAll);
            if (lstSelectedJobs != null && lstSelectedJobs.Count > 0)
            {
                menuClearAll.SetVisible(true);
            }
            else
            {
                menuClearAll.SetVisible(false);
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Unchecks the checked rows, empties lstSelectedJobs and removes the job groups
                // from the saved JSON at once, without leaving the screen.
                case Resource.Id.action_clearAll:
                    List<LookupVM> listItems = adapterFilterJobs.GetCheckedItems();
                    foreach (LookupVM lookup in listItems)
                    {
                        lookup.isChecked = false;
                    }
                    lstSelectedJobs = new List<FilterPOV_VM>();
                    adapterFilterJobs.NotifyDataSetChanged();
                    RemoveSelectedItemsAndSaveJson();
                    menuClearAll.SetVisible(false);
                    return true;
                default:
                    return false;
            }
        }

        #region search method
        /// <summary>
        /// Only remembers the text; nothing is fetched until submit, though a LoadMore in the
        /// meantime already sends it.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            keyword = newText;
            return false;
        }

        public bool OnQueryTextSubmit(string query)
        {
            // The async search is started and discarded; returning false lets the SearchView run
            // its default submit handling.
            _ = OnQueryTextSubmitAsync(query);
            return false;
        }

        private async Task OnQueryTextSubmitAsync(string query)
        {
            keyword = query;
            // A search restarts paging with PAZE_SIZE_9 rather than PAZE_SIZE_10; each later page
            // still grows it by PAZE_SIZE_10.
            PazeSize = Constants.PAZE_SIZE_9;
            jobListParams = new JobListParams(selectedCandidateTab, PazeSize, keyword);
            await GetJobList(jobListParams);
        }

        /// <summary>
        /// Does anything only while a keyword exists: it clears and collapses the SearchView and
        /// reloads the first page with no keyword.
        /// </summary>
        private async void SearchCloseBtnClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(keyword) && keyword.Length > 0)
            {
                svFilterJobs.SetQuery("", false);
                svFilterJobs.ClearFocus();
                svFilterJobs.OnActionViewCollapsed();
                keyword = string.Empty;
                PazeSize = Constants.PAZE_SIZE_9;
                jobListParams = new JobListParams(selectedCandidateTab, PazeSize, string.Empty);
                await GetJobList(jobListParams);
            }
        }
        #endregion

        /// <summary>
        /// The selection is saved and the result set before the base back handling.
        /// </summary>
        public override void OnBackPressed()
        {
            GetSelectedJobs();
            PassCount();
            base.OnBackPressed();
        }

        /// <summary>
        /// Returns selectedItemsCount under "JobCount" with Result.Ok and finishes; the count may
        /// come from an earlier GetSelectedJobs.
        /// </summary>
        private void PassCount()
        {
            Intent intent = new Intent();
            intent.PutExtra("JobCount", selectedItemsCount);
            SetResult(Result.Ok, intent);
            Finish();
        }
    }
}
