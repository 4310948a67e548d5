/*
 * Shows a paged, searchable list of candidates under three tabs, "fav", "my" and "all", fetching
 * data from CandidateService on background tasks and posting the results to the UI thread. Every
 * load builds a string dictionary of request parameters: sort, page, page size, query, mode and
 * list choice, plus filters flattened into keys such as "f[0][F][0][P]". The filters come from
 * either the saved aggregate filter JSON or the defaults in InitialFilter. First-page loads go
 * through GetCandidatesAsync, which cancels the previous token so stale responses are dropped, and
 * they replace the adapter. LoadEvent-driven pages reuse the same dictionary with only the page
 * key rewritten, and GetNextCandidates appends them. The chosen tab, sort options, saved filters
 * and archive switch live in preferences, so the tab, reset, search-close, resume and broadcast
 * paths all reload by reading them back.
 */
#region

using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using Belrelix.Utility;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using Android.Support.V4.App;
using Activity = Android.Support.V4.App.FragmentActivity;
using Fragment = Android.Support.V4.App.Fragment;
using SearchView = Android.Support.V7.Widget.SearchView;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Belrelix.Droid.Fragments.Candidates
{
    /// <summary>
    /// The adapter's item click is routed to onItemClick, and search box events are routed to
    /// OnQueryTextChange and OnQueryTextSubmit.
    /// </summary>
    public class CandidatesFragment : Fragment, AdapterCandidate.OnItemClickListener, SearchView.IOnQueryTextListener
    {



        #region Properties

        private RecyclerView rvCandidateList;
        private LinearLayoutManager mLayoutManager;
        private AdapterCandidate adapterCandidate;
        private CandidateService _candidateService;
        /// <summary>
        /// Holds only the page returned by the most recent response, not every row on screen; the
        /// adapter keeps the accumulated rows.
        /// </summary>
        private List<CandidateListItem> lstCandidates;
        private ProgressBar progressBar;

        /// <summary>
        /// Search text, upper-cased on submit; it is carried into tab switches and reloads, and
        /// cleared by the search close button and by a flagged OnResume reload.
        /// </summary>
        private string keyword = string.Empty;
        /// <summary>
        /// Parameters of the current list request. Load-more reuses this instance and overwrites
        /// only the page key, so every new query builds a fresh dictionary instead of editing this
        /// one; filter keys are added with Add, which throws on a key that already exists.
        /// </summary>
        private Dictionary<string, string> candidateData;

        private TextView tvFavCandidates;
        private TextView tvMyCandidates;
        private TextView tvAllCandidates;
        private TextView tvNoCandidates;

        private RelativeLayout relFavCandidates;
        private RelativeLayout relMyCandidates;
        private RelativeLayout relAllCandidates;
        private RelativeLayout relNoCandidates;

        /// <summary>
        /// Underline markers under the tab headers; each tab handler leaves exactly one of the
        /// three visible.
        /// </summary>
        private View vFav;
        private View vMy;
        private View vAll;
        private SwipeRefreshLayout swipeRefreshLayout;
        private SearchView searchView;
        private IMenuItem menuSearch;
        private IMenuItem menuFilter;
        private IMenuItem menuReset;
        /// <summary>
        /// One of "fav", "my" or "all", mirrored to the SelectedCandidateTab preference.
        /// InitialFilter reads this field, not its argument, so it must be set before any default
        /// filter is built.
        /// </summary>
        private string selectedCandidateTab;
        /// <summary>
        /// Last deserialized saved filter state, or null when the saved JSON deserializes to
        /// nothing; ShowHideResetBtn consults it when the menu is prepared.
        /// </summary>
        private AggregateParams aggregateParams;
        private List<FilterVM> lstFilterList;


        #region Pagination

        private static int PAGE_START = 1;
        private int currentPage = PAGE_START;
        /// <summary>
        /// isLastPage and isLoading are value copies, so after every response they are pushed into
        /// onScrollListener, which keeps its own fields.
        /// </summary>
        bool isLastPage = false;
        bool isLoading = false;
        /// <summary>
        /// Blocks a second filter screen from being started by repeated taps until OnResume clears
        /// it.
        /// </summary>
        private bool _isclicked = false;
        private PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Total row count reported by the server; it is nullable, and a null total makes the
        /// lifted comparisons against it false.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        private string type;
        private LocalBroadcastManager localBroadcastManager;
        private CandidateBroadcastReceiver _receiver;
        /// <summary>
        /// Both are replaced on every first-page load. A running task copies the token it saw at
        /// its start, so cancelling the old source stops that task at its next check.
        /// </summary>
        CancellationTokenSource cts;            // Cancellation Token Source 
        CancellationToken ct;                 // Cancellation Token                

        #endregion

        Android.Support.Design.Widget.FloatingActionButton fabAddCandidate;
        Intent intent;

        #endregion

        #region Overrides

        /// <summary>
        /// Static, so the flag is shared by every instance of this fragment and can be set without
        /// a reference to one; OnResume reloads the list when it is true and then clears it.
        /// </summary>
        public static bool reloadCandidateList = false;
        /// <summary>
        /// The receiver is registered here rather than in OnResume, so it exists for the fragment's
        /// whole life until OnPause or OnDestroy removes it.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag, OnCreateOptionsMenu and OnPrepareOptionsMenu are not called for
            // this fragment, and the search, filter and reset items never appear.
            HasOptionsMenu = true;
            _candidateService = CandidateService.Instance;

            _receiver = new CandidateBroadcastReceiver(this);
            localBroadcastManager = Android.Support.V4.Content.LocalBroadcastManager.GetInstance(Activity);
            aggregateParams = new AggregateParams();
            // Only intents sent with this action through the local broadcast manager reach the
            // receiver.
            var localFilter = new IntentFilter(Constants.ACTION_RECEIVER);
            localBroadcastManager.RegisterReceiver(_receiver, localFilter);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_candidate, container, false);
            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.candidates);
            // InitViews must run first because ClickListeners and SetIcons use the view fields it
            // fills.
            InitViews(view);
            ClickListeners();
            SetIcons();

            // The first token source is created here. GetCandidatesAsync calls Cancel on it, so no
            // first-page load may start before this view is created.
            cts = new CancellationTokenSource();
            ct = cts.Token;
            SetRecyclerviewLayoutManager();

            // The listener is built from mLayoutManager, so SetRecyclerviewLayoutManager has to
            // run before this line.
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvCandidateList.AddOnScrollListener(onScrollListener);


            if (onScrollListener != null)
            {

                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                // The total is still 0 here; GetCandidates updates it once the first response
                // arrives.
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;
                    // Rebuilds the page number from the rows already shown. For instance, if the
                    // page-size constant held 10 and ItemCount were 16, that gives 15 / 10 = 1.5,
                    // ceiling 2, and page 3 is requested.
                    var pageexcisting = adapterCandidate.ItemCount - 1;

                    double total = ((double)pageexcisting / (double)Constants.PAZE_SIZE_10);

                    int page = (int)Math.Ceiling(total);
                    currentPage = page + 1;
                    // ct is read when the event fires, so the task is tied to the token of the
                    // latest first-page load.
                    Task.Run(async () =>
                    {
                        try
                        {
                            // The indexer overwrites the existing page key; Add would throw here
                            // because the key is already present.
                            candidateData[ListFilterKeys.Page] = Convert.ToString(currentPage);
                            await GetNextCandidates(candidateData);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Next Candidate list Load cancelled " + ex.Message);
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

      
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Restores the tab saved by an earlier session or tab switch; DisplayTabAll runs first
            // so the "all" header matches the current permission.
            selectedCandidateTab = XamEssentialsPreference.SelectedCandidateTab;
            DisplayTabAll();
            if (!string.IsNullOrEmpty(selectedCandidateTab))
            {
                LoadSelectedTabData(selectedCandidateTab);
            }
            else
            {

                vFav.Visibility = ViewStates.Invisible;
                vMy.Visibility = ViewStates.Visible;
                vAll.Visibility = ViewStates.Invisible;

                // With no saved tab, "my" becomes the default. The field is set before
                // LoadInitialTabData because InitialFilter reads it.
                SaveSelectedCandidateTabName("my");
                selectedCandidateTab = "my";
                LoadInitialTabData("my");
            }

        }

        #endregion

        #region Initialization


        private void InitViews(View view)
        {
            rvCandidateList = view.FindViewById<RecyclerView>(Resource.Id.rvCandidateList);
            tvFavCandidates = view.FindViewById<TextView>(Resource.Id.tvFavCandidates);
            tvMyCandidates = view.FindViewById<TextView>(Resource.Id.tvMyCandidates);
            tvAllCandidates = view.FindViewById<TextView>(Resource.Id.tvAllCandidates);
            tvNoCandidates = view.FindViewById<TextView>(Resource.Id.tvNoCandidates);

            relFavCandidates = view.FindViewById<RelativeLayout>(Resource.Id.relFavCandidates);
            relMyCandidates = view.FindViewById<RelativeLayout>(Resource.Id.relMyCandidates);
            relAllCandidates = view.FindViewById<RelativeLayout>(Resource.Id.relAllCandidates);
            relNoCandidates = view.FindViewById<RelativeLayout>(Resource.Id.relNoCandidates);

            vFav = view.FindViewById<View>(Resource.Id.vFav);
            vMy = view.FindViewById<View>(Resource.Id.vMy);
            vAll = view.FindViewById<View>(Resource.Id.vAll);
            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);

            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);

            fabAddCandidate = view.FindViewById<Android.Support.Design.Widget.FloatingActionButton>(Resource.Id.fabAddCandidate);

        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvNoCandidates, Resource.Drawable.belrelix);
            FontIcons.SetFabImageDrawable(Activity, fabAddCandidate, Resource.String.fa_plus,
                Resource.Color.white_100, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetRecyclerviewLayoutManager()
        {

            mLayoutManager = new LinearLayoutManager(Activity);
            rvCandidateList.SetLayoutManager(mLayoutManager);
            // This adapter is only the initial one; LoadCandidateList replaces it on every
            // first-page load.
            rvCandidateList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.recylerview_item_divider)));
            adapterCandidate = new AdapterCandidate(Activity);
            rvCandidateList.SetAdapter(adapterCandidate);
        }

        private void ClickListeners()
        {
            relFavCandidates.Click += FavCandidatesTabClicked;
            relMyCandidates.Click += MyCandidatesTabClicked;
            relAllCandidates.Click += AllCandidatesTabClicked;
            swipeRefreshLayout.Refresh += SwipeRefresh;
            // The same color is passed twice, so the refresh spinner shows a single color.
            swipeRefreshLayout.SetColorSchemeResources(Resource.Color.colorPrimary, Resource.Color.colorPrimary);
            fabAddCandidate.Click += CreateNewCandidateOnClick;
        }

        #endregion

        #region Events

        /// <summary>
        /// Disabling the active tab header stops a second tap from reloading the same tab.
        /// Switching tabs drops the saved aggregate filters and the archive switch, so the request
        /// always gets InitialFilter's defaults, while the current search keyword is kept.
        /// </summary>
        private void FavCandidatesTabClicked(object sender, EventArgs e)
        {
            relFavCandidates.Clickable = false;
            relMyCandidates.Clickable = true;
            relAllCandidates.Clickable = true;

            vFav.Visibility = ViewStates.Visible;
            vMy.Visibility = ViewStates.Invisible;
            vAll.Visibility = ViewStates.Invisible;
            adapterCandidate.ClearAll();
            SaveSelectedCandidateTabName("fav");
            // Must be set before InitialFilter, which adds the "likes" filter only when this field
            // is "fav".
            selectedCandidateTab = "fav";
            RemoveAggregateJSON();
            XamEssentialsPreference.RemoveShowArchive();
            IconFilter();
            // menuReset stays null until OnPrepareOptionsMenu has run, so the check guards an
            // early tap.
            if (menuReset != null)
                menuReset.SetVisible(false);
            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , keyword},
                {ListFilterKeys.Mode , "fav"},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }
            };
            InitialFilter(candidateData);
            progressBar.Visibility = ViewStates.Visible;
            GetCandidatesAsync(candidateData);
        }

        /// <summary>
        /// Same flow as the "fav" tab, with mode "my". InitialFilter adds only the archived filter
        /// here.
        /// </summary>
        private void MyCandidatesTabClicked(object sender, EventArgs e)
        {
            relFavCandidates.Clickable = true;
            relMyCandidates.Clickable = false;
            relAllCandidates.Clickable = true;

            vFav.Visibility = ViewStates.Invisible;
            vMy.Visibility = ViewStates.Visible;
            vAll.Visibility = ViewStates.Invisible;
            adapterCandidate.ClearAll();
            SaveSelectedCandidateTabName("my");
            selectedCandidateTab = "my";
            RemoveAggregateJSON();
            XamEssentialsPreference.RemoveShowArchive();
            IconFilter();
            if (menuReset != null)
                menuReset.SetVisible(false);
            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , keyword},
                {ListFilterKeys.Mode , "my"},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }
            };
            InitialFilter(candidateData);
            progressBar.Visibility = ViewStates.Visible;

            GetCandidatesAsync(candidateData);
        }

        /// <summary>
        /// Same flow as the other tabs, with mode "all". The "all" header is hidden by
        /// DisplayTabAll when the user lacks the permission to view all.
        /// </summary>
        private void AllCandidatesTabClicked(object sender, EventArgs e)
        {
            relFavCandidates.Clickable = true;
            relMyCandidates.Clickable = true;
            relAllCandidates.Clickable = false;
            vFav.Visibility = ViewStates.Invisible;
            vMy.Visibility = ViewStates.Invisible;
            vAll.Visibility = ViewStates.Visible;
            SaveSelectedCandidateTabName("all");
            selectedCandidateTab = "all";
            RemoveAggregateJSON();
            XamEssentialsPreference.RemoveShowArchive();
            IconFilter();
            if (menuReset != null)
                menuReset.SetVisible(false);
            adapterCandidate.ClearAll();
            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , keyword},
                {ListFilterKeys.Mode , "all"},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }
            };
            InitialFilter(candidateData);
            progressBar.Visibility = ViewStates.Visible;

            GetCandidatesAsync(candidateData);
        }

        private void CreateNewCandidateOnClick(object sender, EventArgs e)
        {
            // A candidate is added by importing a résumé.
            Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, new Others.ImportFragment()).AddToBackStack(null).Commit();
        }

        /// <summary>
        /// Opens the detail screen for the tapped row. The extra key string is matched exactly by
        /// whatever reads it, so it must stay unchanged.
        /// </summary>
        public void onItemClick(View v, CandidateListItem item, int position)
        {
            intent = new Intent(Context, typeof(Activities.Candidates.CandidateDetailsActivity));
            intent.PutExtra("CandiadteId", item.Id);
            StartActivity(intent);
        }

        private void SwipeRefresh(object sender, EventArgs e)
        {
            // The spinner is stopped at once because the load runs in the background; the progress
            // bar shown by LoadSelectedTabData indicates the pending request instead.
            LoadSelectedTabData(selectedCandidateTab);
            swipeRefreshLayout.Refreshing = false;
        }
        #endregion

        #region Local Functions

        /// <summary>
        /// Used when no tab was saved. The query is always empty and the filters are always the
        /// defaults, because the saved aggregate JSON is removed first.
        /// </summary>
        private void LoadInitialTabData(string tabType)
        {
            progressBar.Visibility = ViewStates.Visible;
            RemoveAggregateJSON();
            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , ""},
                {ListFilterKeys.Mode , tabType},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }

            };
            InitialFilter(candidateData);
            GetCandidatesAsync(candidateData);
        }

        /// <summary>
        /// Reloads a tab from the preferences. An unrecognised tab name leaves the markers and
        /// headers unchanged but is still sent as the mode.
        /// </summary>
        private void LoadSelectedTabData(string _selectedCandidateTab)
        {
            progressBar.Visibility = ViewStates.Visible;

            switch (_selectedCandidateTab)
            {
                case "fav":
                    {
                        vFav.Visibility = ViewStates.Visible;
                        vMy.Visibility = ViewStates.Invisible;
                        vAll.Visibility = ViewStates.Invisible;

                        relFavCandidates.Clickable = false;
                        relMyCandidates.Clickable = true;
                        relAllCandidates.Clickable = true;
                        break;
                    }
                case "my":
                    {
                        vFav.Visibility = ViewStates.Invisible;
                        vMy.Visibility = ViewStates.Visible;
                        vAll.Visibility = ViewStates.Invisible;

                        relFavCandidates.Clickable = true;
                        relMyCandidates.Clickable = false;
                        relAllCandidates.Clickable = true;
                        break;
                    }
                case "all":
                    {

                        vFav.Visibility = ViewStates.Invisible;
                        vMy.Visibility = ViewStates.Invisible;
                        vAll.Visibility = ViewStates.Visible;

                        relFavCandidates.Clickable = true;
                        relMyCandidates.Clickable = true;
                        relAllCandidates.Clickable = false;
                        break;
                    }
            }

            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , keyword},
                {ListFilterKeys.Mode , _selectedCandidateTab},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }
            };
            // Saved filters replace the defaults rather than being merged with them. For example,
            // a saved group 0 with logic "or" and one property "stage" eq "x" becomes f[0][L]=or,
            // f[0][F][0][P]=stage, f[0][F][0][O]=eq and f[0][F][0][V]=x.
            var candAggJson = XamEssentialsPreference.CandidateAggregateJson;
            aggregateParams = new AggregateParams();
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(candAggJson);
            if (aggregateParams != null)
            {
                lstFilterList = aggregateParams.Filters;
                int filtercount = lstFilterList.Count;
                if (filtercount > 0)
                {
                    for (var i = 0; i < filtercount; i++)
                    {
                        var filter = lstFilterList[i];
                        candidateData.Add("f[" + i + "][L]", filter.Logic);
                        int propCount = filter.Filters.Count;
                        for (var j = 0; j < propCount; j++)
                        {
                            var prop = filter.Filters[j];
                            candidateData.Add("f[" + i + "][F][" + j + "][P]", prop.Property);
                            candidateData.Add("f[" + i + "][F][" + j + "][O]", prop.Operator);
                            candidateData.Add("f[" + i + "][F][" + j + "][V]", prop.Value);
                        }
                    }
                }
                // The reset item and the red filter icon appear only when the saved filters go
                // beyond the defaults or the archive switch is on.
                ShowHideResetBtn(aggregateParams);
            }
            else
            {
                // No saved filter state, so the default archived and likes filters are sent and
                // the filter icon returns to its plain color.
                InitialFilter(candidateData);

                if (menuFilter != null)
                {
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.white_100, BelrelixEntity.IconSizes.ICON_24);

                }
            }
            GetCandidatesAsync(candidateData);
        }

        /// <summary>
        /// Adds the default filters to a dictionary that has no "f[...]" keys yet; calling it twice
        /// on one dictionary throws on the duplicate keys. On every tab it adds group 0: archived
        /// eq "false". On "fav" it also adds group 1: likes eq the current user's id.
        /// </summary>
        private void InitialFilter(Dictionary<string, string> _candidateData)
        {

            var index = 0;
            _candidateData.Add("f[" + index + "][L]", "and");
            _candidateData.Add("f[" + index + "][F][" + index + "][P]", "archived");
            _candidateData.Add("f[" + index + "][F][" + index + "][O]", "eq");
            // Convert.ToString(false) gives "False", which is lower-cased so the value is sent as
            // "false".
            _candidateData.Add("f[" + index + "][F][" + index + "][V]", Convert.ToString(false).ToLower());
            if (selectedCandidateTab.Equals("fav"))
            {
                _candidateData.Add("f[" + (index + 1) + "][L]", "and");
                _candidateData.Add("f[" + (index + 1) + "][F][" + index + "][P]", "likes");
                _candidateData.Add("f[" + (index + 1) + "][F][" + index + "][O]", "eq");
                _candidateData.Add("f[" + (index + 1) + "][F][" + index + "][V]", UserData.GetCurrentUserId().ToString());
            }
        }

        private void RemoveAggregateJSON()
        {
            XamEssentialsPreference.RemoveCandidateAggregateJson();

        }

        private string SelectedRadioBtn()
        {
            // Returned as stored; the value goes straight into the List request parameter.
            var appliedFilter = XamEssentialsPreference.SelectedCandidateFilterRadioBtn;
            return appliedFilter;
        }

        private void SaveSelectedCandidateTabName(string tabName)
        {
            XamEssentialsPreference.SelectedCandidateTab = tabName;

        }

        /// <summary>
        /// Loads the first page of the current request and replaces the shown list. When the host
        /// is unreachable, it shows a toast and sends no request.
        /// </summary>
        private async Task GetCandidates(Dictionary<string, string> _candidateData)
        {
            if (Connectivity.IsHostReachable())
            {
                var token = ct;
                try
                {
                    // The token is checked before and after the await. A response that arrives
                    // after a newer load has started is thrown away instead of overwriting the
                    // newer list.
                    token.ThrowIfCancellationRequested();
                    DataRequest<CandidateListItem> _lstCandidates = await _candidateService.GetCandidateByFilter(_candidateData);
                    token.ThrowIfCancellationRequested();
                    if (_lstCandidates != null)
                    {
                        AnalyticsHelper.TrackEvent("Candidate.List");
                        lstCandidates = _lstCandidates.Data;
                        TOTAL_ITEMS = _lstCandidates.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            progressBar.Visibility = ViewStates.Gone;
                            LoadCandidateList(lstCandidates);
                            // A footer row is added only when more rows exist on the server. If
                            // the count or the total is null, the comparison is false and the list
                            // is treated as its last page.
                            if (lstCandidates?.Count < TOTAL_ITEMS)
                            {
                                adapterCandidate.addLoadingFooter();
                                isLastPage = false;
                            }
                            else
                            {
                                isLastPage = true;
                            }
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            // This clears the listener's serviceCalled flag so it may raise
                            // LoadMoreEvent again.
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
                catch (Exception ex) when (!token.IsCancellationRequested)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        // An exception whose message equals the 429 status constant logs the user
                        // out instead of showing the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        }
                    });
                }
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        private void LoadCandidateList(List<CandidateListItem> _lstCandidates)
        {
            // A fresh adapter is set on every first-page load, so any previous rows and loading
            // footer are dropped. Later pages are appended to this instance.
            adapterCandidate = new AdapterCandidate(Activity);
            rvCandidateList.SetAdapter(adapterCandidate);
            if (_lstCandidates?.Count > 0)
            {
                rvCandidateList.Visibility = ViewStates.Visible;
                relNoCandidates.Visibility = ViewStates.Gone;
                adapterCandidate.ClearAll();
                adapterCandidate.addAll(_lstCandidates);
                // The click listener is attached only when rows exist; an empty result shows the
                // no-candidates panel instead.
                adapterCandidate.setItemClickListner(this);
            }
            else
            {
                rvCandidateList.Visibility = ViewStates.Gone;
                relNoCandidates.Visibility = ViewStates.Visible;
            }
        }

        //-------------Filter Start---------////

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.menu_home, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The menu items are kept in fields so that the tab, reset and filter code can change
            // their visibility and icons later.
            menuSearch = menu.FindItem(Resource.Id.action_search);
            menuFilter = menu.FindItem(Resource.Id.action_filter);
            menuReset = menu.FindItem(Resource.Id.action_reset);
            var newItem = menu.FindItem(Resource.Id.action_new);
            // The shared menu resource includes a "new" item; it is hidden here because this
            // screen adds candidates through the floating button.
            newItem.SetVisible(false);
            SetMenuIcons();
            searchView = (SearchView)menuSearch.ActionView;
            searchView.Focusable = false;
            searchView.QueryHint = "Search";
            var searchClsBtn = (ImageView)searchView.FindViewById(Resource.Id.search_close_btn);
            searchClsBtn.Click += SearchCloseBtnClick;
            var searchLabelImg = (ImageView)searchView.FindViewById(Resource.Id.search_mag_icon);
            FontIcons.SetIconForImageView(Activity, searchLabelImg, Resource.String.fa_search,
                Resource.Color.white_100, BelrelixEntity.IconSizes.ICON_20);

            searchView.SetOnQueryTextListener(this);
            // This runs after menuReset is assigned; earlier calls to ShowHideResetBtn, made while
            // the field was null, changed nothing.
            ShowHideResetBtn(aggregateParams);
            base.OnPrepareOptionsMenu(menu);
        }

        private void SetMenuIcons()
        {
            FontIcons.SetMenuIcon(Activity, menuReset, Resource.String.fa_times_circle,
                Resource.Color.white_100, BelrelixEntity.IconSizes.ICON_20);
            FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter,
                Resource.Color.white_100, BelrelixEntity.IconSizes.ICON_24);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            switch (id)
            {
                case (Resource.Id.action_filter):
                    {
                        // Ignores further taps until OnResume clears the flag after the filter
                        // screen closes.
                        if (_isclicked) return true;
                        _isclicked = true;
                        intent = new Intent(Context, typeof(Activities.Candidates.CandidateFilterActivity));
                        StartActivity(intent);
                        return true;
                    }
                case (Resource.Id.action_reset):
                    {
                        OnResetIconClick();
                        return true;
                    }
                case (Resource.Id.action_search):
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Clears the saved filters and the archive switch, then reloads the current tab. With no
        /// saved JSON, LoadSelectedTabData falls back to the defaults.
        /// </summary>
        void OnResetIconClick()
        {
            RemoveAggregateJSON();
            XamEssentialsPreference.RemoveShowArchive();
            menuReset.SetVisible(false);
            IconFilter();
            LoadSelectedTabData(selectedCandidateTab);
        }

        public bool OnQueryTextChange(string newText)
        {

            // Returning false leaves text changes to the SearchView's default handling; typing
            // does not trigger a search.
            return false;
        }

        /// <summary>
        /// Runs a new first-page search with the typed text. Unlike LoadSelectedTabData, it does
        /// not update the tab markers, the progress bar or the reset item.
        /// </summary>
        public bool OnQueryTextSubmit(string query)
        {

            // Removes the footer and clears loading state so that the adapter and scroll state do
            // not carry over from the previous result.
            adapterCandidate.removeLoadingFooter();
            isLoading = false;
            keyword = query.ToUpper();
            candidateData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort , XamEssentialsPreference.SortOptionCList + XamEssentialsPreference.SortTypeOptionCList } ,
                {ListFilterKeys.Page , Convert.ToString(PAGE_START)},
                {ListFilterKeys.PageSize , Constants.PAZE_SIZE},
                {ListFilterKeys.Group , "" },
                {ListFilterKeys.Filter , JsonConvert.SerializeObject(new Dictionary<string, object>())},
                {ListFilterKeys.Query , keyword},
                {ListFilterKeys.Mode , selectedCandidateTab},
                { ListFilterKeys.ShowAllJobs , "false" },
                { ListFilterKeys.List , SelectedRadioBtn() }
            };
            var candAggJson = XamEssentialsPreference.CandidateAggregateJson;
            aggregateParams = new AggregateParams();
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(candAggJson);
            if (aggregateParams != null)
            {
                lstFilterList = aggregateParams.Filters;
                int filtercount = lstFilterList.Count;
                if (filtercount > 0)
                {
                    for (var i = 0; i < filtercount; i++)
                    {
                        var filter = lstFilterList[i];
                        candidateData.Add("f[" + i + "][L]", filter.Logic);
                        int propCount = filter.Filters.Count;
                        for (var j = 0; j < propCount; j++)
                        {
                            var prop = filter.Filters[j];
                            candidateData.Add("f[" + i + "][F][" + j + "][P]", prop.Property);
                            candidateData.Add("f[" + i + "][F][" + j + "][O]", prop.Operator);
                            candidateData.Add("f[" + i + "][F][" + j + "][V]", prop.Value);
                        }
                    }

                }
            }
            else
            {
                InitialFilter(candidateData);
            }
            GetCandidatesAsync(candidateData);
            // Returning false lets the SearchView carry out its default submit handling as well.
            return false;

        }

        void SearchCloseBtnClick(object sender, EventArgs e)
        {
            //You should always clear the focus to prevent the keyboard from appearing by itself when the search view is shown and no longer expanded 
            searchView.SetQuery("", false);
            searchView.ClearFocus();
            searchView.OnActionViewCollapsed();
            // With the keyword cleared, the reload below returns the tab's unsearched list, with
            // the saved filters still applied.
            keyword = string.Empty;
            selectedCandidateTab = XamEssentialsPreference.SelectedCandidateTab;
            LoadSelectedTabData(selectedCandidateTab);
        }

        //-------------Filter End---------////




        #region Pagination


        private async Task GetNextCandidates(Dictionary<string, string> _candidateData)
        {
            if (Connectivity.IsHostReachable())
            {
                var token = ct;
                try
                {
                    token.ThrowIfCancellationRequested();

                    DataRequest<CandidateListItem> _lstCandidates = await _candidateService.GetCandidateByFilter(_candidateData);
                    token.ThrowIfCancellationRequested();
                    if (_lstCandidates != null)
                    {
                        lstCandidates = _lstCandidates.Data;
                        TOTAL_ITEMS = _lstCandidates.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        Activity.RunOnUiThread(() =>
                        {
                            // The old footer is removed before new rows are appended, so that it
                            // is not left in the middle of the list.
                            adapterCandidate.removeLoadingFooter();
                            isLoading = false;

                            if (lstCandidates?.Count > 0)
                            {

                                adapterCandidate.addAll(lstCandidates);
                                // ItemCount is compared after the append and before a new footer
                                // is added. For instance, 20 rows shown against a total of 25 adds
                                // the footer again; 25 against 25 marks the last page.
                                if (adapterCandidate.ItemCount < TOTAL_ITEMS)
                                {
                                    adapterCandidate.addLoadingFooter();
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
                        // A null response only drops the footer; isLoading and the listener flags
                        // are left as they were.
                        Activity.RunOnUiThread(() =>
                        {
                            if (adapterCandidate != null)
                            {
                                adapterCandidate.removeLoadingFooter();
                            }
                        });
                    }

                }
                catch (Exception ex) when (!token.IsCancellationRequested)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        if (adapterCandidate != null)
                        {
                            adapterCandidate.removeLoadingFooter();
                        }
                        isLoading = false;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        }
                    });
                    // The error is logged on the background thread, while the toast or logout is
                    // posted to the UI thread.
                    MyLog.LogError(ex.Message);
                }
            }

            else
            {
                Activity.RunOnUiThread(() =>
                {
                    if (adapterCandidate != null)
                    {
                        adapterCandidate.removeLoadingFooter();
                    }
                    isLoading = false;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }

        }

        #endregion

        #region Broadcast Messages

        /// <summary>
        /// Reacts to intents handed over with a "Type" extra. Only "applyFilterBtnclick" is
        /// handled: it reloads the saved tab with the filters just saved and clears the receiver
        /// and static broadcast flags. Any other type is ignored.
        /// </summary>
        public void ProcessIntentMessage(Intent intent)
        {
            if (intent != null)
            {
                type = intent.GetStringExtra("Type");
                switch (type)
                {
                    case "applyFilterBtnclick":
                        {
                            selectedCandidateTab = XamEssentialsPreference.SelectedCandidateTab;
                            LoadSelectedTabData(selectedCandidateTab);
                            _receiver.serviceCalled = false;
                            Constants.isCandBroadcast = false;
                            break;
                        }
                }
            }
        }

        #endregion

        public override void OnPause()
        {
            base.OnPause();

            // The receiver is unregistered here only when the static broadcast flag is set.
            // Setting _receiver to null keeps OnDestroy from unregistering it a second time.
            if (_receiver != null && Constants.isCandBroadcast == true)
            {
                localBroadcastManager.UnregisterReceiver(_receiver);
                _receiver = null;
                Constants.isCandBroadcast = false;
            }
        }

        public override void OnDestroy()
        {
            if (_receiver != null)
            {
                localBroadcastManager.UnregisterReceiver(_receiver);
                _receiver = null;
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Shows the reset item with a red filter icon when the archive switch is on, or when any
        /// saved filter group's first property is not a default one. If the switch is off and no
        /// saved filters exist, the menu is left unchanged.
        /// </summary>
        private void ShowHideResetBtn(AggregateParams _aggregateParams)
        {
            var showArchived = XamEssentialsPreference.ArchivedSwitch;
            if (selectedCandidateTab == "fav")
            {
                if (showArchived)
                {
                    if (menuReset != null)
                    {
                        menuReset.SetVisible(true);
                        IconFilterApplied();
                    }
                }
                else
                if (_aggregateParams != null)
                {
                    // On "fav" both default properties, likes and archived, are excluded, so only
                    // filters the user added are counted.
                    var count = _aggregateParams?.Filters.Where(p => p.Filters[0].Property != "likes" && p.Filters[0].Property != "archived").Count();
                    if (count > 0)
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
            else
            {
                if (showArchived)
                {
                    if (menuReset != null)
                    {
                        menuReset.SetVisible(true);
                        IconFilterApplied();
                    }
                }
                else
                if (_aggregateParams != null)
                {
                    // On the other tabs only archived is a default property, so a likes filter
                    // counts as user-applied here.
                    var count = _aggregateParams?.Filters.Where(p => p.Filters[0].Property != "archived").Count();
                    if (count > 0)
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
        }

        /// <summary>
        /// Plain white filter icon, meaning no extra filters are applied. Nothing happens before
        /// the menu is prepared.
        /// </summary>
        private void IconFilter()
        {
            if (menuFilter != null)
                FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.white_100,
                    BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// Same icon in the red mode color, marking that filters beyond the defaults are active.
        /// </summary>
        private void IconFilterApplied()
        {
            if (menuFilter != null)
                FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.mode_red,
                    BelrelixEntity.IconSizes.ICON_24);
        }

        private void DisplayTabAll()
        {
            // Hides the "all" tab header for users without the view-all permission.
            if (PermissionServiceCandidate.CanViewAll())
            {
                relAllCandidates.Visibility = ViewStates.Visible;
            }
            else
            {
                relAllCandidates.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Reloads only when the static flag was raised. Otherwise, returning from the filter or
        /// detail screens keeps the current list.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (reloadCandidateList)
            {
                if (!string.IsNullOrEmpty(selectedCandidateTab))
                {
                    LoadSelectedTabData(selectedCandidateTab);
                }
                else
                {
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    SaveSelectedCandidateTabName("my");
                    selectedCandidateTab = "my";
                    LoadInitialTabData("my");
                }
                // A flagged reload also clears the search, both in the keyword field and in the
                // search box, when the menu exists.
                keyword = string.Empty;
                searchView?.SetQuery("", false);
                searchView?.ClearFocus();
                reloadCandidateList = false;
            }
            // Re-enables the filter menu item, which was locked when the filter screen was opened.
            _isclicked = false;

        }
        #endregion

        /// <summary>
        /// Starts a first-page load. Cancelling the old source stops older first-page and next-page
        /// tasks at their next token check. The new source gives the new load a token that is not
        /// cancelled.
        /// </summary>
        private void GetCandidatesAsync(Dictionary<string, string> _candidateData)
        {
            cts.Cancel();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            // Resets loading state so the new result's flags, pushed to the scroll listener, do
            // not report an old load as still running.
            isLoading = false;

            Task.Run(async () =>
            {
                try
                {
                    await GetCandidates(_candidateData);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogDebug("Candidate list Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogDebug(ex.Message);
                }
            }, ct);
        }

    }
}
