/*
 * Lists the jobs a contact has posted as a paged RecyclerView and opens job details when a row is
 * tapped. OnCreate reads the contact id from Arguments; OnCreateView builds the list and a
 * PaginationRVOnScrollListener; OnActivityCreated then runs FetchJobs, which shows a progress bar
 * and loads page one through GetPostedJobs, replacing the adapter's rows. Each LoadMoreEvent posts
 * a delayed GetNextPostedJobs call that appends the next page. Paging state lives in fragment
 * fields and is copied onto the listener after each request, and both requests reset the
 * listener's serviceCalled flag at their end.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Common;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    /// <summary>
    /// Row taps arrive through OnItemClickListener; LoadPostedJobs registers this fragment with the
    /// adapter only when rows were loaded.
    /// </summary>
    public class JobsPostedFragment : Android.Support.V4.App.Fragment, AdapterPostedJobs.OnItemClickListener
    {
        #region Variables

        /// <summary>
        /// First page number, used for the initial request; currentPage is recomputed from the
        /// adapter's row count on each load-more.
        /// </summary>
        private static int PAGE_START = 1;
        private int currentPage = PAGE_START;

        //Service 
        JobService _jobService;
        System.Threading.CancellationTokenSource cts;
        System.Threading.CancellationToken ct;

        //Params
        private string contactId;

        //RecyclerView variables
        RecyclerView rvList;
        LinearLayoutManager mLayoutManager;
        /// <summary>
        /// Query values built by JobService for a page and contact; overwritten before each
        /// request, and the request methods take their own copy as a parameter of the same name.
        /// </summary>
        Dictionary<string, string> _params;

        //Pagination variables
        int? TOTAL_ITEMS = 0;
        /// <summary>
        /// Fragment-side paging flags; the scroll listener keeps its own fields, so each change
        /// must be copied across as the request methods do.
        /// </summary>
        private bool isLoading = false;
        private bool isLastPage = false;
        private PaginationRVOnScrollListener onScrollListener;

        // Widgets
        LinearLayout linNoData;
        TextView tvMesg;
        /// <summary>
        /// Shown only for the first-page request; LoadPostedJobs or the error and offline paths
        /// hide it.
        /// </summary>
        ProgressBar progressBar;

        //Collections
        List<ActiveJobListVM> lstJobs = null;

        //Adatpers
        AdapterPostedJobs adapter;

        #endregion


        #region Constructors

        /// <summary>
        /// Android recreates fragments through this constructor, so the contact id must come
        /// through Arguments.
        /// </summary>
        public JobsPostedFragment()
        {
            // Required empty public constructor
        }
        #endregion


        #region Lifecycle Methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;

            // Services
            _jobService = JobService.Instance;

            // Without a ContactId argument, contactId stays null and FetchJobs makes no request.
            if (Arguments != null)
            {
                contactId = Arguments.GetString("ContactId");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_recycler_view, container, false);

            // Order matters: tvMesg must be found before SetIcons, and mLayoutManager and adapter
            // must exist before the listener below is built.
            InitViews(view);
            SetIcons();
            SetRecyclerviewLayoutManager();


            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);

            // Starting state for the listener (not last page, not loading, total 0); the first
            // request overwrites it.
            onScrollListener.isLastPage = isLastPage;
            onScrollListener.isLoading = isLoading;
            onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);


            onScrollListener.LoadMoreEvent += (object sender, EventArgs e) =>
            {
                isLoading = true;

                // Page is worked out from rows already shown; integer division drops the loading
                // footer row: with 10 jobs, with or without the footer, this gives 10/10+1 = 2,
                // so the first scroll asks for page 2.
                currentPage = adapter.ItemCount / Constants.PAZE_SIZE_10 + 1;//Adding 1 as from 2 page index starts

                // A Handler bound to the main thread's Looper delays the request by
                // Constants.HANDLER_DELAY; its UI work runs on that thread.
                var mHandler = new Android.OS.Handler();
                Action myAction = async () =>
                {
                    // Built when the delayed action runs, so it uses the currentPage set by the
                    // latest LoadMoreEvent.
                    _params = _jobService.GetPostedJobsParams(currentPage, contactId);
                    await GetNextPostedJobs(_params);
                };
                mHandler.PostDelayed(myAction, Constants.HANDLER_DELAY);
            };

            return view;
        }

        /// <summary>
        /// Runs after OnCreateView, so progressBar, adapter and listener used by FetchJobs already
        /// exist.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            await FetchJobs();
        }
        #endregion


        #region Custom Methods

        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.rvList);

            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMesg);
            tvMesg.Text = "No Jobs posted yet";
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.fa_noresult, Resource.Dimension.ts_mini, BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// Set RecyclerView LayoutManager, adapter and its decoration
        /// </summary> 
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);

            DividerItemDecorator itemDecor = new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.divider));
            rvList.AddItemDecoration(itemDecor);

            // Unlike the feed adapter, this one gets no contact id; the click listener is attached
            // later in LoadPostedJobs.
            adapter = new AdapterPostedJobs(Activity);
            rvList.SetAdapter(adapter);
        }

        /// <summary>
        /// Load Posted Jobs into Recyclerview if exist
        /// </summary>
        /// <param name="lstJobs"></param>
        private void LoadPostedJobs(List<ActiveJobListVM> lstJobs)
        {
            // Hidden first so the bar goes away for both the filled and the empty outcome.
            progressBar.Visibility = ViewStates.Gone;

            // A null list counts as empty: null?.Count > 0 is false, so the empty-state layout
            // shows.
            if (lstJobs?.Count > Constants.DEFAULT_ZERO)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;

                // Clearing first makes a first-page load replace rows rather than append them.
                adapter.ClearAll();
                adapter.addAll(lstJobs);
                adapter.SetItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// On Job Item Click
        /// </summary>
        /// <param name="v"></param>
        /// <param name="item"></param>
        public void OnItemClick(View v, ActiveJobListVM item)
        {
            try
            {
                // Passes the tapped row's JobId as the "JobId" extra to the details screen; any
                // exception is caught and ignored.
                Intent intent = new Intent(Activity, typeof(Belrelix.Droid.Activities.Jobs.JobDetailsActivity));
                intent.PutExtra("JobId", item.JobId);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
            }
        }


        #endregion


        #region Api Calls

        private async Task FetchJobs()
        {
            try
            {
                // With a blank contact id neither the progress bar nor a request appears, so the
                // list keeps its initial state.
                if (!String.IsNullOrWhiteSpace(contactId))
                {
                    progressBar.Visibility = ViewStates.Visible;

                    _params = _jobService.GetPostedJobsParams(PAGE_START, contactId);
                    await GetPostedJobs(_params);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Get Posted Jobs API
        /// </summary>
        /// <param name="_params"></param>
        /// <returns></returns>
        private async Task GetPostedJobs(Dictionary<string, string> _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var result = await _jobService.GetPostedJobList(_params);

                    if (result != null)
                    {
                        // The list is replaced with result.Data, which can
                        // be null; the ?. checks further down cover that case.
                        this.lstJobs = result.Data;
                        // Total is int?; Convert.ToInt32 on a null total returns 0 for the
                        // listener.
                        TOTAL_ITEMS = result.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        LoadPostedJobs(lstJobs);
                        // Lifted comparison: a null list or null Total gives false, so the page
                        // counts as last. Example: 10 jobs with Total 30 adds the footer; 30 with
                        // Total 30 marks the last page.
                        if (lstJobs?.Count < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            this.isLastPage = false;
                        }
                        else
                        {
                            this.isLastPage = true;
                        }
                        onScrollListener.isLastPage = this.isLastPage;
                        onScrollListener.isLoading = this.isLoading;
                    }
                }
                catch (Exception ex)
                {
                    // Hidden here because LoadPostedJobs, which normally hides it, is not reached
                    // when the request throws.
                    progressBar.Visibility = ViewStates.Gone;

                    // STATUS_CODE_429 logs the user out, STATUS_CODE_404 shows a yellow icon
                    // toast, and other errors show the timeout toast.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.fa_info_circle), Resource.Color.YELLOW);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                // Refresh our footer
                progressBar.Visibility = ViewStates.Gone;
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);

            }
            // Reset after success, failure or the offline path alike.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Get Next Posted Jobs API
        /// </summary>
        /// <param name="_params"></param>
        /// <returns></returns>
        private async Task GetNextPostedJobs(Dictionary<string, string> _params)
        {
            // Appends the next page to the rows already shown instead of replacing them.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var result = await _jobService.GetPostedJobList(_params);

                    if (result != null)
                    {
                        // Holds only the page just fetched, not every job shown.
                        this.lstJobs = result.Data;
                        TOTAL_ITEMS = result.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        // The footer comes off before the append so ItemCount below counts job
                        // rows only.
                        adapter.removeLoadingFooter();
                        isLoading = false;

                        adapter.addAll(lstJobs);

                        // Compares every row shown so far with the total. Example: 20 shown plus
                        // 10 new with Total 30 gives 30 < 30 false, so isLastPage becomes true.
                        if (adapter.ItemCount < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            this.isLastPage = false;
                        }
                        else
                        {
                            this.isLastPage = true;
                        }
                    }
                    // Copied after both a result and a null result; a null result leaves the
                    // fragment's flags as they were.
                    onScrollListener.isLastPage = this.isLastPage;
                    onScrollListener.isLoading = this.isLoading;
                }
                catch (Exception ex)
                {
                    // Refresh our footer
                    adapter.removeLoadingFooter();
                    // Footer removed and loading cleared before the error toast, so a failed page
                    // does not leave the loading row on screen.
                    isLoading = false;

                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.fa_info_circle), Resource.Color.YELLOW);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                // Refresh our footer
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);

            }
            // Reset on every path so the listener's request flag does not stay set.
            onScrollListener.serviceCalled = false;
        }

        #endregion
    }
}
