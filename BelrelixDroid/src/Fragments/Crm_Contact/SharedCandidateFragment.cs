/*
 * Shows the candidates shared with one contact as a paged RecyclerView list. OnCreate reads the
 * contact id from the arguments, OnCreateView builds the views, adapter and pagination scroll
 * listener, and OnActivityCreated requests the first page. Each page takes two requests: the
 * contact's submission list for that page, then the candidate records for the ids of those
 * submissions' objects, which are handed to the adapter. The fragment keeps the paging state
 * (isLoading, isLastPage, TotalPages, currentPage) and copies it onto the scroll listener after
 * each fetch, and every fetch path ends by clearing the listener's serviceCalled flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Services;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    public class SharedCandidateFragment : Android.Support.V4.App.Fragment, AdapterSharedCand.OnItemClickListener
    {
        #region Global Variable
        private CrmService _crmService;
        private CandidateService _candidateService;
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private RecyclerView rvList;
        private LinearLayoutManager mLayoutManager;
        /// <summary>
        /// First page number, used for the initial request and as the starting value of
        /// currentPage.
        /// </summary>
        private static int PAGE_START = 1;
        private int currentPage = PAGE_START;
        /// <summary>
        /// Page count derived from TOTAL_ITEMS in GetSubmission; the load-more handler only fetches
        /// while currentPage is within it.
        /// </summary>
        private int TotalPages;
        /// <summary>
        /// Server-reported total of submissions; it stays 0 until the first response arrives.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        /// <summary>
        /// Paging flags kept here and copied onto onScrollListener after each request.
        /// </summary>
        private bool isLoading = false;
        private bool isLastPage = false;
        private PaginationRVOnScrollListener onScrollListener;
        private LinearLayout linNoData;
        private TextView tvMesg;
        private AdapterSharedCand adapter;
        private string contactId;
        /// <summary>
        /// These lists hold only the latest page's data and are replaced by each response.
        /// </summary>
        private List<SharedCandidate> candidateList;
        private List<string> candidateIdList;
        private List<CrmSubmission> submissionList;
        private ProgressBar progressBar;

        #endregion

        public SharedCandidateFragment()
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            cts = new CancellationTokenSource();
            ct = cts.Token;
            _crmService = CrmService.Instance;
            _candidateService = CandidateService.Instance;

            if (Arguments != null)
            {
                // Without arguments contactId stays null and is still passed to
                // GetSubmissionParams.
                contactId = Arguments.GetString("ContactId");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_recent_activity, container, false);
            InitViews(view);
            SetRecyclerviewLayoutManager();
            candidateIdList = new List<string>();
            candidateList = new List<SharedCandidate>();
            submissionList = new List<CrmSubmission>();

            // The listener's LoadMoreEvent drives every page after the first.
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                // TOTAL_ITEMS is still 0 here; GetSubmission sets the real total once page one
                // returns.
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (object sender, EventArgs e) =>
                {
                    isLoading = true;
                    // Derives how many pages are already loaded from the adapter count minus one.
                    // With a page size of 10 and 21 items, ceil(20/10) gives 2, so the next
                    // request is for page 3.
                    int loadedPages = (int)Math.Ceiling((decimal)(adapter.ItemCount - 1) / Constants.PAZE_SIZE_10);
                    currentPage = loadedPages + 1;
                    // isLoading was just set, so only the TotalPages check decides. Past the last
                    // page the footer is removed and loading ends.
                    if ((isLoading == true) && (TotalPages >= currentPage))
                    {
                        Handler handler = new Handler();
                        // currentPage is read when the delayed action runs, not when it is posted.
                        Action mAction = async () =>
                        {

                            CrmKeys submissionListParams = _crmService.GetSubmissionParams(currentPage,contactId);
                            await GetNextSubmissionList(submissionListParams);
                        };
                        // Runs the fetch after Constants.HANDLER_DELAY milliseconds instead of
                        // straight from the scroll callback.
                        handler.PostDelayed(mAction, Constants.HANDLER_DELAY);
                    }
                    else
                    {
                        if (adapter != null)
                        {
                            adapter.removeLoadingFooter();

                        }
                        isLoading = false;
                    }

                };
            }

            return view;
        }

        /// <summary>
        /// Page one is requested only after the activity exists, because the fetch paths use
        /// Activity for toasts and logout.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            CrmKeys submissionListParams = _crmService.GetSubmissionParams(PAGE_START,contactId);
            await GetSubmission(submissionListParams);
           
        }

        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.rvList);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMesg);
            // Fixed empty-state text shown through linNoData when no candidates come back.
            tvMesg.Text = "No shared candidates";
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.belrelix_positions, Resource.Color.Grey400, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new BelrelixAndroid.AndroidHelpers.DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.divider)));
            // The adapter is created before the scroll listener, which reads adapter.ItemCount in
            // its load-more handler.
            adapter = new AdapterSharedCand(Activity);
            rvList.SetAdapter(adapter);
        }

        /// <summary>
        /// Opens the candidate's details. The extra key is spelled "CandiadteId" and has to match
        /// the key the details activity reads. Any exception here is swallowed.
        /// </summary>
        public void OnItemClick(View v, SharedCandidate item)
        {
            try
            {
                Intent intent = new Intent(Activity, typeof(CandidateDetailsActivity));
                intent.PutExtra("CandiadteId", item.Id);
                StartActivity(intent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads page one. It stores the total, works out TotalPages, resolves the page's
        /// candidates, and then decides whether a loading footer is needed. A null result skips all
        /// of this but still reaches the serviceCalled reset.
        /// </summary>
        private async Task GetSubmission(CrmKeys crmKeys)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var subListResult = await _crmService.GetSubmissionList(crmKeys);
                    if (subListResult != null)
                    {
                        // The progress bar is shown only once a response has arrived. It is hidden
                        // again in GetSharedCandidateList or in the empty branch below.
                        progressBar.Visibility = ViewStates.Visible;
                        TOTAL_ITEMS = subListResult.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        submissionList = subListResult.Data;
                        // For example, a Total of 23 with a page size of 10 gives ceil(2.3) = 3
                        // pages. A null Total makes the decimal cast throw, which lands in the
                        // catch below.
                        TotalPages = (int)Math.Ceiling((decimal)TOTAL_ITEMS / Constants.PAZE_SIZE_10);
                        if ((submissionList?.Count) > 0)
                        {
                            // Candidates are looked up by the id of each submission's Object, so
                            // duplicate ids in a page are passed on as they are.
                            candidateIdList = submissionList.Select(s => s.Object.Id).ToList();
                            await GetSharedCandidateList(candidateIdList);
                        }
                        else
                        {
                            linNoData.Visibility = ViewStates.Visible;
                            progressBar.Visibility = ViewStates.Gone;
                        }

                        // Compares this page's row count with the overall total. The lifted
                        // comparison is false when either side is null, and that case marks the
                        // list as the last page.
                        if (submissionList?.Count < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                    }
                }
                catch (Exception e)
                {
                    progressBar.Visibility = ViewStates.Gone;
                    // The error is classified by its message text. A message equal to the 429
                    // constant logs the user out, one equal to the 404 constant shows the
                    // unavailable toast, and anything else shows the timeout toast.
                    if (e.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (e.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.unavailable_msg), Resource.Drawable.ic_toast_date_picker);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                progressBar.Visibility = ViewStates.Gone;
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

            // Reached on every path, including errors and no connection, so the listener's
            // serviceCalled flag never stays set after a request.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Loads a later page. It removes the footer before appending, then re-adds the footer only
        /// while the adapter holds fewer items than the total.
        /// </summary>
        private async Task GetNextSubmissionList(CrmKeys crmKeys)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var subListResult = await _crmService.GetSubmissionList(crmKeys);
                    if (subListResult != null)
                    {
                        TOTAL_ITEMS = subListResult.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        submissionList = subListResult.Data;
                        adapter.removeLoadingFooter();
                        isLoading = false;
                        if ((submissionList?.Count) > 0)
                        {
                            candidateIdList = submissionList.Select(s => s.Object.Id).ToList();
                            await GetSharedCandidateList(candidateIdList);
                        }
                        // This counts rows already in the adapter, not the page size. With a total
                        // of 23, the adapter holding 23 items after page 3 sets isLastPage.
                        if (adapter.ItemCount < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                    }
                    // These sit outside the null check, so the flags are copied even when the
                    // response was null.
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception e)
                {
                    adapter.removeLoadingFooter();
                    isLoading = false;
                    if (e.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (e.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.unavailable_msg), Resource.Drawable.ic_toast_date_picker);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Turns submission object ids into SharedCandidate records and passes them to the adapter
        /// with addAll. Both page loads call it. The click listener is set again each time
        /// candidates arrive.
        /// </summary>
        private async Task GetSharedCandidateList(List<string> candIdList)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var candidateResults = await _candidateService.GetSharedCandidates(candIdList);
                    if (candidateResults != null)
                    {
                        candidateList = candidateResults;
                        // An empty candidate response shows the no-data view, even on a later
                        // page.
                        if ((candidateList?.Count) > 0)
                        {
                            progressBar.Visibility = ViewStates.Gone;
                            linNoData.Visibility = ViewStates.Gone;
                            adapter.addAll(candidateList);
                            adapter.SetItemClickListner(this);
                        }
                        else
                        {
                            progressBar.Visibility = ViewStates.Gone;
                            linNoData.Visibility = ViewStates.Visible;
                        }
                    }

                }
                catch (Exception e)
                {
                    progressBar.Visibility = ViewStates.Gone;
                    if (e.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (e.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.unavailable_msg), Resource.Drawable.ic_toast_date_picker);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                progressBar.Visibility = ViewStates.Gone;
                // With no connection the footer is removed and loading ends, so the scroll
                // listener can trigger another attempt.
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

            onScrollListener.serviceCalled = false;
        }
    }
}
