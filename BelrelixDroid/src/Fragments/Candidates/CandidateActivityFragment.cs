/*
 * Shows one candidate's activity feed as a paged list and lets the user act on its rows. OnCreate
 * reads the candidate id, flags and job list from the fragment arguments. OnCreateView builds the
 * list, its adapter and a scroll listener whose load-more event fetches later pages, and
 * OnActivityCreated then loads page one. Adapter callbacks send plain row taps to interview or job
 * screens, and send comment, review and scheduled-item taps to a bottom dialog that edits, deletes
 * (after a confirmation dialog) or sends now. Paging state lives in fields and is copied into the
 * scroll listener after each fetch.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.Activities.Interviews;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using Constants = Belrelix.Constants;

namespace Belrelix.Droid.Fragments.Candidates
{
    /// <summary>
    /// The adapter gets this instance as its click listener in SetRecyclerviewLayoutManager and
    /// calls back into the onItem* methods and pendingActionClick below.
    /// </summary>
    public class CandidateActivityFragment : Android.Support.V4.App.Fragment, AdapterActivity.OnItemClickListener
    {
        /// <summary>
        /// All four services come from their shared Instance properties in the constructor, so
        /// every fragment instance uses the same service objects.
        /// </summary>
        private CandidateActivityService _activityService;
        private NoteService _noteService;
        private ReviewsService _reviewsService;
        private CandidateService _candidateService;

        /// <summary>
        /// Holds the most recent request. Both the first-page fetch and each load-more overwrite it
        /// before calling the service.
        /// </summary>
        private GetCandidateActivityParams actParams;

        /// <summary>
        /// Read from the arguments in OnCreate. While it is 0 or less, FetchActivityFeed sends no
        /// request and the list stays empty.
        /// </summary>
        private int candidateId;
        /// <summary>
        /// Set in OnCreateView, which runs before OnActivityCreated issues the first request, so
        /// every request carries the candidate entity type.
        /// </summary>
        private int entityType;
        private Android.Support.V7.Widget.RecyclerView rvList;
        private Android.Support.V7.Widget.LinearLayoutManager mLayoutManager;
        /// <summary>
        /// Holds only the page returned by the last fetch. The adapter keeps the rows accumulated
        /// so far.
        /// </summary>
        private List<ActivityFeed> lstActivityFeed;
        private AdapterActivity adapter;

        private const int PAGE_START = 1;
        /// <summary>
        /// These are plain bools, so the scroll listener's copies do not follow them. Each fetch
        /// path assigns onScrollListener.isLastPage and isLoading explicitly, and a change made
        /// here without that copy does not reach the listener.
        /// </summary>
        private bool isLastPage = false, isLoading = false;
        private int currentPage = PAGE_START;
        private bool Archived;
        /// <summary>
        /// Nullable total reported by the server. A null total makes the `count &lt; TOTAL_ITEMS`
        /// tests false, so paging stops, and Convert.ToInt32 turns it into a page count of 0.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        /// <summary>
        /// Passed to PermissionServiceCandidate.CanPendingAction, which decides whether pending
        /// send and delete actions are offered.
        /// </summary>
        private bool MyCandidate;

        private PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Confirmation dialog from ConfirmationDialogDelete. It is separate from _alertDialog,
        /// which is the bottom action dialog.
        /// </summary>
        private Android.Support.V7.App.AlertDialog dialog;
        private Intent intent;
        /// <summary>
        /// The raw JSON is kept so that RefreshActivityFragment can put the same job list back into
        /// the arguments.
        /// </summary>
        private string candJobs;
        private List<Candidate_Job> candidateJobList;

        private LinearLayout linNoData;
        private TextView tvMesg;

        /// <summary>
        /// The bottom action dialog most recently built by DialogEditDelete. Each call replaces it,
        /// and the click handlers read the field when they run, not when the dialog was built.
        /// </summary>
        private Android.Support.V7.App.AlertDialog _alertDialog;
        /// <summary>
        /// This field is only overwritten when a tapped row has a JobId. A row without one leaves
        /// the value from the last row that had one, and the job cases in onItemDisplayClick test
        /// that value.
        /// </summary>
        private int jobId;
        private int InterviewId;

        public CandidateActivityFragment()
        {
            _activityService = CandidateActivityService.Instance;
            _noteService = NoteService.Instance;
            _reviewsService = ReviewsService.Instance;
            _candidateService = CandidateService.Instance;

            // Starts as an empty list so the field is non-null when the arguments carry no job
            // JSON.
            candidateJobList = new List<Candidate_Job>();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // These keys must match the ones RefreshActivityFragment writes, or a rebuilt fragment
            // reads defaults (0 and false).
            if (Arguments != null)
            {
                candidateId = Arguments.GetInt("CandiadteId");
                Archived = Arguments.GetBoolean("CandiadteArchived");
                candJobs = Arguments.GetString("CandiadteJobs");
                MyCandidate = Arguments.GetBoolean("MyCandidate");

                // A null or empty string skips deserialization and keeps the empty list from the
                // constructor.
                if (!string.IsNullOrEmpty(candJobs))
                {
                    candidateJobList = JsonConvert.DeserializeObject<List<Candidate_Job>>(candJobs);
                }
            }
          
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflates with attachToRoot false because the fragment manager adds the returned view
            // to the container itself.
            View view = inflater.Inflate(Resource.Layout.fragment_activity, container, false);
            // The order matters. InitViews must run first because SetIcons uses tvMesg and
            // SetRecyclerviewLayoutManager uses rvList, and the scroll listener below needs the
            // mLayoutManager that the last call creates.
            InitViews(view);
            SetIcons();
            SetRecyclerviewLayoutManager();

            //set Entitytype
            entityType = (int)ActivityFeedEnum.BelrelixEntityType.Candidate;

            IntercomHelpers.LogEvent("viewed-activity-feed");

            // The fetch methods dereference onScrollListener on every path, so they can only run
            // after this line. OnActivityCreated's first fetch meets that because it comes after
            // OnCreateView.
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);

            if (onScrollListener != null)
            {
                // At this point the fields still hold their initial values: not last page, not
                // loading and a total of 0. The first fetch replaces them.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;
                    // Derives the next page from how many rows the adapter already holds; integer
                    // division drops the loading footer row, if any, but a page that was partly
                    // loaded or a removed row shifts the result. Example: 20 rows, with or without
                    // the footer, give 20 / 10 + 1 = 3. This assumes the server pages by the same
                    // size as Constants.PAZE_SIZE_10; if the request size differs, pages are
                    // skipped or repeated.
                    currentPage = adapter.ItemCount / Constants.PAZE_SIZE_10 + 1;
                    // A Handler created on the UI thread posts to the main looper. The load-more
                    // event returns at once with isLoading set, and the request starts after
                    // Constants.HANDLER_DELAY.
                    Handler handler = new Handler();
                    Action runnable = async () =>
                    {
                        // Uses the same sort string as the first-page request in
                        // FetchActivityFeed. The pages only line up when both requests share the
                        // same ordering.
                        actParams = new GetCandidateActivityParams("TimeStamp-desc", currentPage, Constants.PAZE_SIZE, String.Empty, String.Empty, candidateId, entityType);

                        await GetNextCandidateActivityDetails(actParams);
                    };

                    handler.PostDelayed(runnable, Constants.HANDLER_DELAY);
                };
            }

            return view;
        }

        /// <summary>
        /// Puts the candidates icon above the empty-state text, so the message shows with an icon
        /// when there is no data.
        /// </summary>
        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.icon_candidates, Resource.Color.Empty, Entities.BelrelixEntity.IconSizes.ICON_24);
        }

        private void InitViews(View view)
        {
            rvList = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.activity_rv);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.lin_no_data);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tv_mesg);

            // The message text is fixed here and does not depend on any later fetch result.
            tvMesg.Text = "No activities";
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.abc_list_divider_mtrl_alpha)));

            // The adapter is created once per view. OnCreateView creates a new one whenever the
            // view is rebuilt, and the fetch methods always use the current one.
            adapter = new AdapterActivity(Activity);
            rvList.SetAdapter(adapter);

            adapter.setItemClickListner(this);
        }

        /// <summary>
        /// This async void lifecycle override awaits the first-page load. FetchActivityFeed catches
        /// its own exceptions, so nothing escapes into the framework from here.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            await FetchActivityFeed();
        }

        /// <summary>
        /// Used for the first load and for the reload after each send, and after SMS, email and
        /// questionnaire deletes. It always asks for PAGE_START, and GetCandidateActivityDetails
        /// replaces the adapter rows with the result.
        /// </summary>
        private async Task FetchActivityFeed()
        {
            try
            {
                if (candidateId > 0)
                {
                    actParams = new GetCandidateActivityParams("TimeStamp-desc", PAGE_START, Constants.PAZE_SIZE, String.Empty, String.Empty, candidateId, entityType);

                    await GetCandidateActivityDetails(actParams);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads the first page and sets up paging. Example: the server returns 10 rows with Total
        /// 25, so 10 &lt; 25 adds the loading footer and sets isLastPage false. A reply with 25
        /// rows and Total 25 marks the last page and adds no footer.
        /// </summary>
        private async Task GetCandidateActivityDetails(GetCandidateActivityParams objActParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var items = await _activityService.GetCandidateActivity(objActParams);
                    if (items != null)
                    {
                        lstActivityFeed = items.Data;
                        // The total is updated on every first-page load, so a reload after a
                        // delete picks up the server's new count.
                        TOTAL_ITEMS = items.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        // LoadActivityFeed replaces the rows only when the page is non-empty. An
                        // empty reply leaves the rows that were already shown.
                        LoadActivityFeed(lstActivityFeed);

                        // The count is null when Data is null. A lifted `<` with a null side is
                        // false, so that case is treated as the last page.
                        int? count = lstActivityFeed?.Count;

                        if (count < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }

                        // Pushes the state into the listener, which only sees these values through
                        // this copy.
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are recognised by comparing the exception's Message with the
                    // status-code constants. The 429 case logs the user out, 404 shows a not-found
                    // toast, and anything else shows the timeout message.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.not_found_error), Resource.Drawable.attention);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                // With no connection, any loading footer is removed and isLoading is cleared, so a
                // later scroll can try again.
                adapter.removeLoadingFooter();
                isLoading = false;

                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

            // Reset on every exit path, including failures and no connection, so the listener can
            // start another request.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Appends the next page. Example: 10 rows plus a footer with Total 25. Page 2 returns 10
        /// rows, the footer is removed, 20 rows remain and 20 &lt; 25 adds the footer back. Page 3
        /// returns 5 rows, 25 is not below 25, and isLastPage becomes true.
        /// </summary>
        private async Task GetNextCandidateActivityDetails(GetCandidateActivityParams objActParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var items = await _activityService.GetCandidateActivity(objActParams);
                    if (items != null)
                    {
                        lstActivityFeed = items.Data;
                        TOTAL_ITEMS = items.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        // The footer is removed before addAll so it does not end up between the
                        // old and new rows. It is added back at the end only if more rows remain.
                        adapter.removeLoadingFooter();
                        isLoading = false;
                        // An empty or null page only removes the footer. isLastPage keeps its
                        // previous value and is copied to the listener unchanged.
                        if (lstActivityFeed?.Count > 0)
                        {
                            adapter.addAll(lstActivityFeed);

                            // Compared after the footer was removed and the new page was appended.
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

                    }

                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception ex)
                {
                    // On failure this path also removes the footer and clears isLoading, so the
                    // list is not left waiting on a request that failed.
                    adapter.removeLoadingFooter();
                    isLoading = false;

                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.not_found_error), Resource.Drawable.attention);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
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
        /// Clears and refills the adapter only for a non-empty list. A null or empty list leaves
        /// the adapter unchanged.
        /// </summary>
        private void LoadActivityFeed(List<ActivityFeed> _lstActivityFeed)
        {
            if (_lstActivityFeed?.Count > 0)
            {
                adapter.ClearAll();
                adapter.addAll(_lstActivityFeed);
            }
        }

        /// <summary>
        /// Builds a bottom-aligned action dialog for one feed row. The _type string decides which
        /// rows are shown and what each click does: "comment" and "review" can be edited, while
        /// "email", "sms", "qs" and "vqs" get the send-now row instead. Every listed type can be
        /// deleted. Each call inflates new views, so handlers never pile up on one view.
        /// </summary>
        private void DialogEditDelete(string _type, ActivityFeed activityFeed, int position)
        {
            LinearLayout llEdit_Comment, llDelete_Comment, llCancelAction;
            ImageView iconDelete, iconClose, iconCancelAction;

            Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.DialogTheme);
            LayoutInflater inflater = Activity.LayoutInflater;
            // Inflated with a null root because the dialog supplies the parent when SetView is
            // used.
            View view1 = inflater.Inflate(Resource.Layout.dialog_edit_delete_comment, null);

            builder.SetView(view1);

            llEdit_Comment = view1.FindViewById<LinearLayout>(Resource.Id.llEdit_Comment);
            llDelete_Comment = view1.FindViewById<LinearLayout>(Resource.Id.llDelete_Comment);
            llCancelAction = view1.FindViewById<LinearLayout>(Resource.Id.llCancelAction);
            iconDelete = view1.FindViewById<ImageView>(Resource.Id.iconDelete);
            iconClose = view1.FindViewById<ImageView>(Resource.Id.iconClose);
            iconCancelAction = view1.FindViewById<ImageView>(Resource.Id.iconCancelAction);

            FontIcons.SetIconForImageView(Activity, iconDelete, Resource.String.icon_trash, Resource.Color.darkGray, Entities.BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetIconForImageView(Activity, iconClose, Resource.String.icon_close, Resource.Color.black, Entities.BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetIconForImageView(Activity, iconCancelAction, Resource.String.icon_send, Resource.Color.darkGray, Entities.BelrelixEntity.IconSizes.ICON_16);

            _alertDialog = builder.Create();
            // The gravity is set on the window of the created dialog, which places the dialog at
            // the bottom of the screen.
            Android.Views.Window window = _alertDialog.Window;
            window.SetGravity(GravityFlags.Bottom);

            // The dialog was created just above, so IsShowing is false here and Show runs.
            if (!_alertDialog.IsShowing)
                _alertDialog.Show();

            // Scheduled items (email, SMS, questionnaire, video questionnaire) get the send-now
            // row. Comments and reviews get the edit row.
            if (_type=="email" || _type=="sms" || _type=="qs" || _type=="vqs")
            {
                llCancelAction.Visibility = ViewStates.Visible;
                llEdit_Comment.Visibility = ViewStates.Gone;
            }
            else
            {
                llCancelAction.Visibility = ViewStates.Gone;
                llEdit_Comment.Visibility = ViewStates.Visible;
            }


            // Send now. The dialog is closed first. The action then needs the static
            // CandidateDetailsActivity.enableAction flag, and without it a permission alert is
            // shown. Both the target id and the activity id must be positive, so a null ActivityID
            // fails the lifted `> 0` test and nothing is sent.
            llCancelAction.Click += async (sender, e) => {
                if (_alertDialog != null)
                {
                    _alertDialog.Dismiss();
                    _alertDialog.Hide();
                }
                if (CandidateDetailsActivity.enableAction)
                {
                    int? ActivityID = activityFeed.Id;
                    switch (_type)
                    {
                        case "sms":
                            int? SmsId = activityFeed.Target.Id;
                            if (SmsId > 0 && ActivityID > 0)
                                await Scheduled_SendSMS(SmsId.Value, ActivityID.Value, _alertDialog);
                            break;

                        case "email":
                            int? EmailId = activityFeed.Target.Id;
                            if (EmailId > 0 && ActivityID > 0)
                                await Scheduled_ActionSend(4, EmailId.Value, ActivityID.Value, _alertDialog);
                            break;

                        case "qs":
                            int? qsId = activityFeed.Target.Id;
                            if (qsId > 0 && ActivityID > 0)
                                await Scheduled_ActionSend(8, qsId.Value, ActivityID.Value, _alertDialog);
                            break;

                        case "vqs":
                            int? vqsId = activityFeed.Target.Id;
                            if (vqsId > 0 && ActivityID > 0)
                                await Scheduled_ActionSendVideoQs(vqsId.Value, ActivityID.Value, _alertDialog);
                            break;
                    }
                }
                else
                {
                    DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
                }
            };

            // Edit. A comment opens AddCommentActivity with the whole feed row serialized to JSON
            // as "commentData". A review opens AddReviewActivity with only its ReviewId. Other
            // types do nothing here, and their edit row is hidden.
            llEdit_Comment.Click += (sender, e) => {
            if (_alertDialog != null)
            {
                _alertDialog.Dismiss();
                _alertDialog.Hide();
            }

            switch (_type)
                {
                    case "comment":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            intent = new Intent(Activity, typeof(AddCommentActivity));
                            intent.PutExtra("type", "editComment");
                            intent.PutExtra("commentData", JsonConvert.SerializeObject(activityFeed));
                            intent.PutExtra("candidateId", candidateId);
                            StartActivity(intent);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
                        }

                        break;

                    case "review":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            int reviewId = activityFeed.Target.ReviewId;
                            intent = new Intent(Activity, typeof(AddReviewActivity));
                            intent.PutExtra("type", "editReview");
                            intent.PutExtra("candidateId", candidateId);
                            intent.PutExtra("reviewId", reviewId);
                            StartActivity(intent);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
                        }
                        break;
                }
            };

            // Delete. Every listed type goes to ConfirmationDialogDelete when enableAction is set.
            // Otherwise a permission alert is shown and the bottom dialog is dismissed again.
            llDelete_Comment.Click += (sender, e) =>
            {
                if (_alertDialog != null)
                {
                    _alertDialog.Dismiss();
                    _alertDialog.Hide();
                }

                switch (_type)
                {
                    case "comment":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            // _alertDialog is read when the click happens, so the dialog passed
                            // along is whichever one DialogEditDelete built last.
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;

                    case "review":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;

                    case "sms":

                        if (CandidateDetailsActivity.enableAction)
                        {
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;

                    case "email":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;

                    case "qs":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;

                    case "vqs":
                        if (CandidateDetailsActivity.enableAction)
                        {
                            ConfirmationDialogDelete(_type, activityFeed, position, _alertDialog);
                        }
                        else
                        {
                            DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);

                            if (_alertDialog != null)
                                _alertDialog.Dismiss();
                        }
                        break;
                }

            };

        }

        /// <summary>
        /// Asks for confirmation and then runs the delete that matches the type. Comments and
        /// reviews remove one row by position. SMS, email, questionnaire and video questionnaire
        /// reload page one instead. The numbers 5, 9 and 11 only choose the success toast inside
        /// Delete_ActionSentAsync.
        /// </summary>
        private void ConfirmationDialogDelete(string type, ActivityFeed activityFeed, int position, Android.Support.V7.App.AlertDialog alertDialog)
        {
            int id=0;
            int noteId;
            int reviewID;
            Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.DialogTheme);
            alert.SetMessage("Are you sure you want to delete?");
            alert.SetPositiveButton(GetString(Resource.String.delete), async (senderAlert, args) =>
            {
                switch (type)
                {
                    case "comment":
                        // NoteId and ReviewId are read from Target only when the delete button is
                        // clicked, not when the dialog opens.
                        noteId = activityFeed.Target.NoteId;
                        await Delete_Comment(noteId, position, alertDialog);
                        break;

                    case "review":
                        reviewID = activityFeed.Target.ReviewId;
                        await Delete_Review(reviewID, position, alertDialog);
                        break;

                    case "sms":
                        id = activityFeed.Target.Id;
                        await Delete_SMS(id, alertDialog);
                        break;

                    case "email":
                        id = activityFeed.Target.Id;
                        await Delete_ActionSentAsync(5, id, alertDialog);
                        break;

                    case "qs":
                        id = activityFeed.Target.Id;
                        await Delete_ActionSentAsync(9, id, alertDialog);
                        break;

                    case "vqs":
                        id = activityFeed.Target.Id;
                        await Delete_ActionSentAsync(11, id, alertDialog);
                        break;
                }
            });

            alert.SetNegativeButton(GetString(Resource.String.cancel), (senderAlert, args) =>
            {
                // Closes the confirmation dialog stored in the field. The field is assigned below,
                // before either button can be clicked.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });

            dialog = alert.Create();
            dialog.Show();
            // Button colours are set after Show because AlertDialog.GetButton returns the buttons
            // only once the dialog is shown.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.gray));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorPrimary));
        }

        /// <summary>
        /// Deletes a comment through NoteService. A true result removes the adapter row at the
        /// position recorded when the dialog opened. A false result shows the API error toast and
        /// keeps the row. Exceptions go through the 429 logout check, and all others show the
        /// timeout toast.
        /// </summary>
        private async Task Delete_Comment(int commentId, int position, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var isSuccess = await _noteService.DeleteComment(commentId);
                    if (isSuccess)
                    {
                        if (alertDialog != null)
                            alertDialog.Dismiss();

                        MyToast.CustomToastShort(Activity, "Success - Comment deleted", Resource.Drawable.tick_circle_white);
                        // Removes the row locally instead of reloading the feed, so the paging
                        // state and the other loaded pages stay as they are.
                        this.adapter.RemoveItem(position);
                    }
                    else
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.api_error), Resource.Drawable.attention);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Same flow as Delete_Comment, but through ReviewsService.DeleteReview. A false result
        /// keeps the row and shows the API error toast.
        /// </summary>
        private async Task Delete_Review(int reviewId, int position, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var isSuccess = await _reviewsService.DeleteReview(reviewId);
                    if (isSuccess)
                    {
                        if (alertDialog != null)
                            alertDialog.Dismiss();

                        MyToast.CustomToastShort(Activity, "Success - Review deleted", Resource.Drawable.tick_circle_white);
                        this.adapter.RemoveItem(position);
                    }
                    else
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.api_error), Resource.Drawable.attention);
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// DeleteSMS returns no value that is checked, so reaching the next line counts as success.
        /// The feed is then reloaded from page one, which replaces the rows and recomputes the
        /// footer and isLastPage.
        /// </summary>
        private async Task Delete_SMS(int smsID, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _candidateService.DeleteSMS(smsID);

                    if (alertDialog != null)
                        alertDialog.Dismiss();

                    MyToast.CustomToastShort(Activity, "Success - SMS deleted", Resource.Drawable.tick_circle_white);

                    await FetchActivityFeed();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// All three types call DeleteScheduledEmail with the same id. The type only picks the
        /// toast (5, 9 or 11), and any other value shows no toast before the reload.
        /// </summary>
        private async Task Delete_ActionSentAsync(int type, int id, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _candidateService.DeleteScheduledEmail(id);

                    if (alertDialog != null)
                        alertDialog.Dismiss();

                    switch (type)
                    {
                        case 5:
                            MyToast.CustomToastShort(Activity, "Success - Email deleted", Resource.Drawable.tick_circle_white);
                            break;
                        case 9:
                            MyToast.CustomToastShort(Activity, "Success - Questionnaire deleted", Resource.Drawable.tick_circle_white);
                            break;
                        case 11:
                            MyToast.CustomToastShort(Activity, "Success - Video Questionnaire deleted", Resource.Drawable.tick_circle_white);
                            break;
                    }
                    await FetchActivityFeed();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

        }

        /// <summary>
        /// Sends a scheduled item at once through SendScheduledEmail for both 4 and 8, then reloads
        /// page one. The type only chooses the success message.
        /// </summary>
        private async Task Scheduled_ActionSend(int type, int emailID, int activityId, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _candidateService.SendScheduledEmail(emailID, activityId);

                    // IsShowing is checked as well here. The dialog was usually dismissed already
                    // in the click handler.
                    if (alertDialog != null && alertDialog.IsShowing)
                        alertDialog.Dismiss();

                    switch (type)
                    {
                        case 4:
                            MyToast.CustomToastShort(Activity, "Success - Email Sent", Resource.Drawable.tick_circle_white);
                            break;
                        case 8:
                            MyToast.CustomToastShort(Activity, "Success - Questionnaire Sent", Resource.Drawable.tick_circle_white);
                            break;
                    }

                    await FetchActivityFeed();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Sends a scheduled video questionnaire at once and reloads page one. Errors follow the
        /// same 429 and timeout handling as the other sends.
        /// </summary>
        private async Task Scheduled_ActionSendVideoQs(int videoQsId,int activityId, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _candidateService.SendScheduledVideoQs(videoQsId, activityId);

                    if (alertDialog != null && alertDialog.IsShowing)
                        alertDialog.Dismiss();

                    MyToast.CustomToastShort(Activity, "Success - Video Questionnaire Sent", Resource.Drawable.tick_circle_white);
                    await FetchActivityFeed();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Sends a scheduled SMS at once with its activity id, then reloads page one so the row's
        /// new state comes from the server.
        /// </summary>
        private async Task Scheduled_SendSMS(int smsID, int activityId, Android.Support.V7.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _candidateService.SendScheduledSMS(smsID, activityId);
                    if (alertDialog != null)
                        alertDialog.Dismiss();

                    MyToast.CustomToastShort(Activity, "Success - SMS Sent", Resource.Drawable.tick_circle_white);

                    await FetchActivityFeed();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(Activity);
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        #region items click
        /// <summary>
        /// Opens the screen that matches the row's ActivityType. An interview row opens
        /// InterviewDetailsActivity with Target.InterviewId whatever the job id is. Share, job and
        /// status rows open JobDetailsActivity only when jobId is positive. Other types do nothing.
        /// </summary>
        public void onItemDisplayClick(View v, ActivityFeed item, int position)
        {
            // When JobId is null, the field keeps the value from an earlier tap.
            if (item.JobId != null)
                jobId = item.JobId.Value;

            switch ((int)item.ActivityType)
            {
                case Constants.ACTIVITY_VIEW_INTERVIEW:
                    InterviewId = item.Target.InterviewId;
                    intent = new Intent(Activity, typeof(InterviewDetailsActivity));
                    intent.PutExtra("InterviewId", InterviewId);
                    StartActivity(intent);
                    break;

                case Constants.ACTIVITY_VIEW_SHARE:
                    if (jobId > 0)
                    {
                        intent = new Intent(Activity, typeof(JobDetailsActivity));
                        intent.PutExtra("JobId", jobId);
                        StartActivity(intent);
                    }
                    break;

                case Constants.ACTIVITY_VIEW_JOB:
                    if (jobId > 0)
                    {
                        intent = new Intent(Activity, typeof(JobDetailsActivity));
                        intent.PutExtra("JobId", jobId);
                        StartActivity(intent);
                    }
                    break;

                case Constants.ACTIVITY_VIEW_STATUS:
                    if (jobId > 0)
                    {
                        intent = new Intent(Activity, typeof(JobDetailsActivity));
                        intent.PutExtra("JobId", jobId);
                        StartActivity(intent);
                    }
                    break;
            }

        }

        /// <summary>
        /// Chooses the dialog type from the id of the tapped view. llDelete opens the comment
        /// actions and llDelete_Review opens the review actions, and other ids are ignored.
        /// </summary>
        public void onItemClick(View v, ActivityFeed item,int position)
        {
            switch (v.Id)
            {
                case Resource.Id.llDelete:
                    DialogEditDelete("comment", item, position);
                    break;

                case Resource.Id.llDelete_Review:
                    DialogEditDelete("review", item, position);
                    break;
            }
        }

        /// <summary>
        /// Handles taps on scheduled items. An open action dialog is closed first, so only one is
        /// on screen at a time.
        /// </summary>
        public void pendingActionClick(ActivityFeed item,int position,int type)
        {
            if(_alertDialog!=null && _alertDialog.IsShowing == true)
            {
                _alertDialog.Dismiss();
                _alertDialog.Hide();
            }

            string sentat = item.Target.SentAt;
            bool isSendLater = item.Target.SendLater;

            // The dialog opens only when the permission check passes, SentAt is null or blank, and
            // SendLater is true. In other words, the item is scheduled and not yet sent.
            if (Belrelix.Utility.PermissionServiceCandidate.CanPendingAction(MyCandidate) && string.IsNullOrWhiteSpace(sentat) && isSendLater)
            {
                switch (type)
                {
                    case (int)ConstantValues.CandidateActivityType.Sms:
                        DialogEditDelete("sms", item, position);
                        break;
                    case (int)ConstantValues.CandidateActivityType.Email:
                        DialogEditDelete("email", item, position);
                        break;
                    case (int)ConstantValues.CandidateActivityType.QuestionnaireSent:
                        DialogEditDelete("qs", item, position);
                        break;
                    // A QuestionnaireResponse activity maps to the "vqs" actions, which send
                    // through SendScheduledVideoQs and delete through Delete_ActionSentAsync with
                    // 11.
                    case (int)ConstantValues.CandidateActivityType.QuestionnaireResponse:
                        DialogEditDelete("vqs", item, position);
                        break;
                }
            }
        }
        #endregion
            
        /// <summary>
        /// Rebuilds this fragment's view with the same arguments. The keys match the ones OnCreate
        /// reads.
        /// </summary>
        private void RefreshActivityFragment()
        {
            Bundle bundle = new Bundle();
            bundle.PutInt("CandiadteId", candidateId);
            bundle.PutBoolean("CandiadteArchived", Archived);
            bundle.PutString("CandiadteJobs", candJobs);
            bundle.PutBoolean("MyCandidate", MyCandidate);

            Android.Support.V4.App.FragmentTransaction fragmentTransaction = FragmentManager.BeginTransaction();
            // Detach and Attach in one transaction destroy and re-create the view hierarchy.
            // OnCreateView then runs again and creates a new adapter and a new scroll listener.
            fragmentTransaction.Detach(this);
            Arguments = bundle;

            fragmentTransaction.Attach(this);
            fragmentTransaction.Commit();
        }

    }
}
