/*
 * Shows one candidate's interviews in a paged RecyclerView and opens an interview's details on
 * tap. OnCreate reads the candidate id from the arguments. OnCreateView builds the list and wires
 * a PaginationRVOnScrollListener. OnActivityCreated then loads page 1 through
 * GetCandidateInterview, which replaces the adapter contents. Each further page is requested from
 * the listener's LoadMoreEvent and appended by GetNextCandidateInterview. The fragment keeps its
 * own paging state (page, total, last-page and loading flags) and copies it into the listener
 * after each request, since the listener holds its own copies of these values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.OS;
using Android.Views;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Content;
using Belrelix.Droid.Adapters.Candidates;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Services;
using Newtonsoft.Json;
using Belrelix.Models.Candidate;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Utility;
using System.Linq;
using Belrelix.DTO;
using Belrelix.Droid.Activities.Interviews;
using Belrelix.Droid.Listeners;
using Belrelix.Models.Common;
using Belrelix.Entities;
using Belrelix.Droid.Utility;
using Xamarin.Essentials;
using Belrelix.Droid.Activities.Candidates;

namespace Belrelix.Droid.Fragments.Candidates
{
    public class CandidateInterviewsFragment : Android.Support.V4.App.Fragment, AdapterCandidateInterviews.OnItemClickListener
    {

        RecyclerView rvList;
        LinearLayoutManager mLayoutManager;
        AdapterCandidateInterviews adapterInterviews;
        /// <summary>
        /// Taken from CandidateService.Instance in the constructor; both the first load and every
        /// later page go through it.
        /// </summary>
        CandidateService _candidateService;
        GetInterviewsParams interviewsParams;
        int candidateId;
        /// <summary>
        /// First page number; the initial load uses it, while later pages are derived from the
        /// adapter's item count.
        /// </summary>
        private static int PAGE_START = 1;

        private int currentPage = PAGE_START;
        /// <summary>
        /// Total row count reported by the server, nullable as it comes from the response;
        /// Convert.ToInt32 turns a null total into 0 for the listener.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        private bool isLastPage = false;
        private bool isLoading = false;
        PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Holds only the most recent page returned; the adapter holds the accumulated rows.
        /// </summary>
        List<InterviewData> lstInterviews = new List<InterviewData>();

        TextView tvMesg;
        LinearLayout linNoData;

        public CandidateInterviewsFragment()
        {
            _candidateService = CandidateService.Instance; ;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Arguments != null)
            {
                // Stays 0 when there are no arguments, and OnActivityCreated then makes no request
                // at all.
                candidateId = Arguments.GetInt("CandiadteId");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_candidate_interviews, container, false);
            InitViews(view);
            SetIcons();

            SetRecyclerviewLayoutManager();

            //pagination
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);
            // Seeds the listener with the fragment's starting state; the flags are value copies,
            // so each load below has to push them again.
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    // Marks a page request in flight; the load that follows sets it back to false.
                    isLoading = true;
                    // Integer division drops the loading footer, if present. With page size 10
                    // and 10 rows, ItemCount is 10 or 11, 10/10+1 = 11/10+1 = 2, so page 2 is
                    // requested next.
                    currentPage = adapterInterviews.ItemCount / Constants.PAZE_SIZE_10 + 1;
                    // The request runs HANDLER_DELAY milliseconds after the event, on the looper
                    // of the thread that raised it, using the page number computed just above.
                    Handler handler = new Handler();
                    handler.PostDelayed(async () =>
                    {
                        interviewsParams = new GetInterviewsParams(candidateId, "StartDate-asc", currentPage, Constants.PAZE_SIZE_10, string.Empty, string.Empty);
                        await GetNextCandidateInterview(interviewsParams);
                    }, Constants.HANDLER_DELAY);
                };
            }
            return view;
        }

        private void InitViews(View view)
        {
            rvList = (RecyclerView)view.FindViewById(Resource.Id.rvList);
            linNoData = (LinearLayout)view.FindViewById(Resource.Id.linNoData);
            tvMesg = (TextView)view.FindViewById(Resource.Id.tvMesg);
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.belrelix_ic_caution, Resource.Color.textGray, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_insetleft)));
            adapterInterviews = new AdapterCandidateInterviews(Activity);
            rvList.SetAdapter(adapterInterviews);
        }
        /// <summary>
        /// Runs after OnCreateView, so onScrollListener and the adapter already exist when the
        /// first request touches them.
        /// </summary>
        public async override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            if (candidateId > 0)
            {
                interviewsParams = new GetInterviewsParams(candidateId, "StartDate-asc", PAGE_START, Constants.PAZE_SIZE_10, string.Empty, string.Empty);
                await GetCandidateInterview(interviewsParams);
            }
        }
        /// <summary>
        /// Loads page 1 and replaces whatever the adapter shows. Example: Total 25 with 10 rows
        /// returned adds the footer and leaves isLastPage false; Total 7 with 7 rows marks the last
        /// page. A null Data list also lands on the last-page branch and shows the empty panel.
        /// </summary>
        private async Task GetCandidateInterview(GetInterviewsParams interviewsParams)
        {
            try
            {
                var request = await _candidateService.GetCandidateInterviews(interviewsParams);
                if (request != null)
                {
                    lstInterviews = request.Data;
                    TOTAL_ITEMS = request.Total;
                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                    LoadInterviews(lstInterviews);

                    if (lstInterviews != null && lstInterviews.Count < TOTAL_ITEMS)
                    {
                        adapterInterviews.AddLoadingFooter();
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
                // Errors are told apart by comparing the exception message with status-code
                // constants: the 429 constant logs the user out, the 404 one shows a not-found
                // toast, and anything else a timeout toast.
                if(e.Message.Equals(Constants.STATUS_CODE_429))
                {
                    UserLogout.Logout(Activity);
                }
                else if(e.Message.Equals(Constants.STATUS_CODE_404))
                    MyToast.CustomToastShort(Activity, GetString(Resource.String.util_label_record_not_found), Resource.Drawable.belrelix_ic_error);
                else
                MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
            }
            // Cleared on every exit path, failures included.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Appends one further page. The footer is removed before AddAll so ItemCount counts only
        /// real rows when compared with the total: 10 shown plus 10 new gives 20 &lt; 25, so the
        /// footer returns; 5 more gives 25, the last page. A null response leaves the footer and
        /// isLoading as they were before the flags are pushed.
        /// </summary>
        private async Task GetNextCandidateInterview(GetInterviewsParams interviewsParams)
        {
            // Unlike the first load, a page request checks host reachability first; when the host
            // can't be reached, it drops the footer and shows the connection message.
            if (Belrelix.Droid.AndroidHelpers.Connectivity.IsHostReachable())
            {
                try
                {
                    var request = await _candidateService.GetCandidateInterviews(interviewsParams);
                    if (request != null)
                    {
                        lstInterviews = request.Data;
                        TOTAL_ITEMS = request.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        adapterInterviews.RemoveLoadingFooter();
                        isLoading = false;
                        adapterInterviews.AddAll(lstInterviews);

                        if (adapterInterviews.ItemCount < TOTAL_ITEMS)
                        {
                            adapterInterviews.AddLoadingFooter();
                            isLastPage = false; ;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                    }
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception e)
                {
                    // The footer and loading flag are reset before the error is reported, so a
                    // failed page leaves no footer row behind.
                    adapterInterviews.RemoveLoadingFooter();
                    isLoading = false;
                    if (e.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (e.Message.Equals(Constants.STATUS_CODE_404))
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.util_label_record_not_found), Resource.Drawable.belrelix_ic_error);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                adapterInterviews.RemoveLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Fills the adapter only for a non-empty list, clearing it first so a reload doesn't
        /// duplicate rows. The click listener is attached only on this branch.
        /// </summary>
        private void LoadInterviews(List<InterviewData> lstInterviews)
        {
            if (lstInterviews?.Count > 0)
            {
                adapterInterviews.ClearAll();
                adapterInterviews.AddAll(lstInterviews);
                adapterInterviews.setItemClickListner(this);
                rvList.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;
            }
            else
            {
                rvList.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
                tvMesg.Text = "No Interviews";
            }
        }

        /// <summary>
        /// Opening is gated twice: first by the static enableAction flag on
        /// CandidateDetailsActivity, then by a per-interview view permission. item.Id is read with
        /// .Value, so every row reaching here must carry an Id.
        /// </summary>
        public void onItemClick(View v, InterviewData item)
        {
            if (CandidateDetailsActivity.enableAction)
            {
                if (PermissionServiceInterview.CanView(item.Id.Value))
                {
                    Intent intent = new Intent(Activity, typeof(InterviewDetailsActivity));
                    intent.PutExtra("InterviewId", item.Id.Value);
                    StartActivity(intent);
                }
                else
                {
                    var message = GetString(Resource.String.alert_message_no_view);
                    DialogUserRights.DialogPermissionCustomAlert(Activity, message);
                }
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
            }

        }
    }
}
