/*
 * Shows a paged list of interviews in two tabs ("my" and "all"), with date, archive and type
 * filters read from app preferences. Each first-page load builds a dictionary of query keys, keeps
 * it in interviewData and fetches on a worker thread. Results are posted back to the UI thread,
 * where a fresh adapter is filled and a loading footer is added while more items remain. When the
 * list is scrolled near its end, the scroll listener raises LoadMoreEvent, which rewrites only the
 * Page entry of that same dictionary and appends the next page. After each response the page state
 * is copied into the listener. Tab taps, date arrows, the date dialog, swipe refresh, the menu
 * reset and a resume with the reload flag set all lead into the same load methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Interviews;
using Belrelix.Droid.Adapters.Interviews;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Models.Interviews;
using Belrelix.Services;
using Belrelix.Utility;
using BelrelixAndroid.AndroidHelpers;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Fragments.Interviews
{
    /// <summary>
    /// Registers itself with each adapter that holds results, so row taps come back through
    /// onItemClick.
    /// </summary>
    public class InterviewFragment : Android.Support.V4.App.Fragment, AdapterInterview.OnItemClickListener
    {
        private RelativeLayout relMyInterviews, relAllInterviews;
        /// <summary>
        /// Indicator views for the two tabs: the one made Visible marks the selected tab, and the
        /// other is set Invisible.
        /// </summary>
        private View vMy, vAll;
        private LinearLayout linDate;
        private ImageView ivPrevious, ivNext;
        private TextView tvSelectedInterviewDate, tvNoInterviews;
        private SwipeRefreshLayout swipeRefreshLayout;
        private RecyclerView rvInterview;
        private LinearLayoutManager mLayoutManager;
        private ProgressBar progressBar;
        private RelativeLayout relNoInterview;
        private AdapterInterview adapterInterview;

        /// <summary>
        /// Created in OnCreateView. Its token is passed to every Task.Run here and is checked
        /// before and after each service call.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;
        /// <summary>
        /// Query of the latest first-page load. Load-more reuses this dictionary and changes only
        /// its Page entry, so later pages keep the same sort and filters.
        /// </summary>
        private Dictionary<string, string> interviewData;

        /// <summary>
        /// The static PAGE_START is initialised before this instance field, so this starts at 1.
        /// Load-more recomputes it from the adapter's item count.
        /// </summary>
        private int currentPage = PAGE_START;
        /// <summary>
        /// Item total from the latest response, and 0 until one arrives. Convert.ToInt32 turns a
        /// null value into 0 when it is passed to the scroll listener.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        /// <summary>
        /// Mirrors of the paging state. They are copied into onScrollListener after every response,
        /// because the listener reads its own copies to decide whether to raise LoadMoreEvent.
        /// </summary>
        private bool isLastPage = false;
        private bool isLoading = false, showArchived = false;
        private static int PAGE_START = 1;
        /// <summary>
        /// Set when the filter screen is launched and cleared in OnResume, so repeated taps before
        /// returning open only one filter screen.
        /// </summary>
        private bool _isclicked = false;

        private PaginationRVOnScrollListener onScrollListener;
        private List<InterviewList> interviewList;
        private InterviewsService _interviewsService;
        private IMenuItem menuSearch, menuFilter, menuReset;
        private Intent intent;

        public InterviewFragment() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag the options menu callbacks below are not called for this fragment.
            HasOptionsMenu = true;
            _interviewsService = InterviewsService.Instance;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // InitViews, SetIcons and ClickListeners must run in this order, because the later two
            // read the fields that InitViews fills.
            View view = inflater.Inflate(Resource.Layout.tab_interviews_fragment, container, false);
            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.strInterviews);

            InitViews(view);
            SetIcons();
            ClickListeners();

            cts = new CancellationTokenSource();
            ct = cts.Token;
            // Must run before the scroll listener is built, because the listener takes
            // mLayoutManager.
            SetRecyclerviewLayoutManager();

            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvInterview.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                // The listener starts as not last page, not loading and with a total of 0. The
                // real values arrive after the first response.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                // Raised by the scroll listener when more rows are wanted. isLoading is set before
                // the worker starts and is reset to false on the UI thread in every branch of
                // GetNextInterviewList.
                onScrollListener.LoadMoreEvent += delegate
                {
                    isLoading = true;
                    // Works out the next page number from what the adapter already holds. Integer
                    // division drops the loading footer row, if any. Example: with a page size of
                    // 10, 20 interviews give 20 / 10 + 1 = 3, with or without the footer.
                    currentPage = adapterInterview.ItemCount / Convert.ToInt32(Constants.PAZE_SIZE) + 1;

                    // The next page is fetched off the UI thread. GetNextInterviewList posts all
                    // view changes back through RunOnUiThread.
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Overwrites the Page entry of the shared query in place. If no
                            // first-page load has stored interviewData yet, this throws, and the
                            // generic catch below logs the error.
                            interviewData[ListFilterKeys.Page] = Convert.ToString(currentPage);
                            await GetNextInterviewList(interviewData);
                        }
                        catch (OperationCanceledException e)
                        {
                            MyLog.LogError("Next Interviews list Load cancelled " + e.Message);
                        }
                        catch (Exception e)
                        {
                            MyLog.LogError(e.Message);
                        }
                    }, ct);
                };
            }

            // The label starts at today's date. The date filter in both load methods reads this
            // label's text, so it is the single source for the selected day.
            tvSelectedInterviewDate.Text = DateTimePickerFormater.GetCurrentDateFormat();
            return view;
        }

        

        /// <summary>
        /// Runs after the view exists. It restores the tab saved in preferences, or falls back to
        /// "my" with non-archived data and saves that choice.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            DisplayTabAll();
            ShowHideDateFilter();
            // A saved tab goes through LoadSelectedTabData, which also applies the saved archive
            // switch.
            if (!string.IsNullOrEmpty(XamEssentialsPreference.SelectedInterviewTab))
            {
                LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);
            }
            else
            {
                vMy.Visibility = Android.Views.ViewStates.Visible;
                vAll.Visibility = Android.Views.ViewStates.Invisible;
                XamEssentialsPreference.SelectedInterviewTab = "my";
                LoadTabDataNonArchived();
            }
        }

        #region Views and Listner Methods
        /// <summary>
        /// Looks up every view this fragment uses. Each later method assumes these fields are set.
        /// </summary>
        private void InitViews(View view)
        {
            relMyInterviews = (RelativeLayout)view.FindViewById(Resource.Id.relMyInterviews);
            relAllInterviews = (RelativeLayout)view.FindViewById(Resource.Id.relAllInterviews);
            vMy = view.FindViewById(Resource.Id.viewMy);
            vAll = view.FindViewById(Resource.Id.viewAll);
            linDate = (LinearLayout)view.FindViewById(Resource.Id.linDate);
            ivPrevious = (ImageView)view.FindViewById(Resource.Id.ivPrevious);
            ivNext = (ImageView)view.FindViewById(Resource.Id.ivNext);
            tvSelectedInterviewDate = (TextView)view.FindViewById(Resource.Id.tvSelectedInterviewDate);
            tvNoInterviews = (TextView)view.FindViewById(Resource.Id.tvNoInterviews);
            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            rvInterview = (RecyclerView)view.FindViewById(Resource.Id.rvInterview);
            relNoInterview = (RelativeLayout)view.FindViewById(Resource.Id.relNoInterview);
            progressBar = (ProgressBar)view.FindViewById(Resource.Id.progressBar);
        }

        private void SetIcons()
        {
            FontIcons.SetIconForImageView(Activity, ivPrevious, Resource.String.fa_angle_left, Resource.Color.xam_white, IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivNext, Resource.String.fa_angle_right, Resource.Color.xam_white, IconSizes.ICON_24);
            // Puts the empty-list picture above the text of the no-interviews message.
            FontIcons.SetDrawableTopIcon(Activity, tvNoInterviews, Resource.Drawable.itemnointerview);
        }

        /// <summary>
        /// Wires the taps on tabs, date arrows, date label and pull-to-refresh to their handlers.
        /// The view must have been inflated first.
        /// </summary>
        private void ClickListeners()
        {
            relMyInterviews.Click += MyInterviewOnClick;
            relAllInterviews.Click += AllInterviewOnClick;
            ivPrevious.Click += PreviousDateOnClick;
            ivNext.Click += NextDateOnClick;
            tvSelectedInterviewDate.Click += SelectDateOnClick;
            swipeRefreshLayout.Refresh += SwipeRefresh;
            swipeRefreshLayout.SetColorSchemeResources(Resource.Color.xam_blue_shade, Resource.Color.xam_blue_shade);
                        
        }
        
        /// <summary>
        /// Sets up a vertical list with a divider drawable and an empty adapter. LoadInterviewList
        /// replaces that adapter on each first-page result.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvInterview.SetLayoutManager(mLayoutManager);
            rvInterview.AddItemDecoration(new BelrelixAndroid.AndroidHelpers.DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.list_divider_transparent)));
            adapterInterview = new AdapterInterview(Activity);
            rvInterview.SetAdapter(adapterInterview);

        }

        #endregion Views


        #region Load Tab Data

        /// <summary>
        /// Shows the "all" tab only when the permission check allows viewing all interviews.
        /// Otherwise the tab is removed from the layout with Gone.
        /// </summary>
        private void DisplayTabAll()
        {
            if (PermissionServiceInterview.CanViewAll())
            {
                relAllInterviews.Visibility = ViewStates.Visible;
            }
            else
            {
                relAllInterviews.Visibility = ViewStates.Gone;
            }
        }

        #region ClickEvents

        private void MyInterviewOnClick(object sender, EventArgs e)
        {
            // The active tab is made not clickable, so tapping it again does not reload. The other
            // tab becomes clickable.
            relMyInterviews.Clickable = false; relAllInterviews.Clickable = true;
            vMy.Visibility = ViewStates.Visible; vAll.Visibility = ViewStates.Invisible;
            // Empties the list at once, so rows from the old tab are not shown while the new load
            // runs.
            adapterInterview.ClearAll();
            XamEssentialsPreference.SelectedInterviewTab = "my";
            // Switching tabs clears the archive and type filters in preferences, and the load
            // below reads the cleared archive switch.
            XamEssentialsPreference.RemoveArchivedSwitchInterview();
            XamEssentialsPreference.RemoveInterviewTypeId();
            progressBar.Visibility = ViewStates.Visible;
            relNoInterview.Visibility = ViewStates.Gone;
            if (!XamEssentialsPreference.ArchivedInterviewSwitch)
            {
                LoadTabDataNonArchived();
            }
            else
            {
                LoadTabData_Archived();
            }
            // Updates the reset menu item and the filter icon color to match the cleared
            // preferences.
            ShowHideResetBtn();
        }

        /// <summary>
        /// Does the same as MyInterviewOnClick, but selects "all". The saved tab value decides
        /// whether the user filter group is added to the query.
        /// </summary>
        private void AllInterviewOnClick(object sender, EventArgs e)
        {
            relMyInterviews.Clickable = true; relAllInterviews.Clickable = false;
            vMy.Visibility = ViewStates.Invisible; vAll.Visibility = ViewStates.Visible;
            adapterInterview.ClearAll();
            XamEssentialsPreference.SelectedInterviewTab = "all";
            XamEssentialsPreference.RemoveArchivedSwitchInterview();
            XamEssentialsPreference.RemoveInterviewTypeId();
            progressBar.Visibility = ViewStates.Visible;
            relNoInterview.Visibility = ViewStates.Gone;
            if (!XamEssentialsPreference.ArchivedInterviewSwitch)
            {
                LoadTabDataNonArchived();
            }
            else
            {
                LoadTabData_Archived();
            }
            ShowHideResetBtn();
        }

        private void NextDateOnClick(object sender, EventArgs e)
        {
            // The new date is derived from the label text, and the load below then reads the label
            // again to build its date filter.
            tvSelectedInterviewDate.Text = DateTimePickerFormater.getNextDate(tvSelectedInterviewDate.Text);
            progressBar.Visibility = ViewStates.Visible;
            relNoInterview.Visibility = ViewStates.Gone;
            LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);

        }

        private void PreviousDateOnClick(object sender, EventArgs e)
        {
            // Same as NextDateOnClick, but moves one day back.
            tvSelectedInterviewDate.Text = DateTimePickerFormater.getPreviousDate(tvSelectedInterviewDate.Text);
            progressBar.Visibility = ViewStates.Visible;
            relNoInterview.Visibility = ViewStates.Gone;
            LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);

        }

        private void SelectDateOnClick(object sender, EventArgs e)
        {
            DialogDatePicker();
        }

        #endregion ClickEvents

        #region Date Function
        /// <summary>
        /// Shows a date picker in a dialog. SetCancelable(false) means the dialog closes only
        /// through Ok or Cancel.
        /// </summary>
        private void DialogDatePicker()
        {
            LayoutInflater inflater = LayoutInflater.From(Activity);
            View layoutView = inflater.Inflate(Resource.Layout.custom_datepicker, null);
            DatePicker datepicker = layoutView.FindViewById<DatePicker>(Resource.Id.datePicker);
            Android.Support.V7.App.AlertDialog.Builder builder = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.MyDialogTheme);
            builder.SetView(layoutView);
            builder.SetCancelable(false);
            builder.SetPositiveButton("Ok", delegate (object senderAlert, DialogClickEventArgs args)
            {
                // Ok writes the picked date into the label before reloading, because the query
                // reads its date from that label.
                tvSelectedInterviewDate.Text = DateTimePickerFormater.GetDate_FromDatePicker(datepicker);
                progressBar.Visibility = ViewStates.Visible;
                relNoInterview.Visibility = ViewStates.Gone;
                LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);
                builder.Dispose();
            });
            // Cancel leaves the label and the list unchanged.
            builder.SetNegativeButton(GetString(Resource.String.strCancel), delegate (object senderAlert, DialogClickEventArgs args)
            {
                builder.Dispose();
            });
            Android.App.Dialog dialog = builder.Create();

            dialog.Show();
        }


        #endregion Date Function

        #region Swipe Refresh
        /// <summary>
        /// Starts a reload of the current tab in the background and stops the refresh spinner
        /// straight away, without waiting for the result.
        /// </summary>
        private void SwipeRefresh(object sender, EventArgs e)
        {
            LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);
            if (swipeRefreshLayout.Refreshing)
            {
                swipeRefreshLayout.Refreshing = false;
            }
        }
        #endregion Swipe Refresh

        #region Serivce Calls and load list
        /// <summary>
        /// Fetches the first page for the given query and runs on a worker thread started by
        /// FetchInterviewList. Every view change is posted through RunOnUiThread. In every branch
        /// the progress bar is hidden, and in the success and error branches the scroll listener is
        /// reset so load-more can fire again.
        /// </summary>
        private async Task GetInterviewList(Dictionary<string, string> _interviewData)
        {
            // If the host can't be reached, the service is not called, and a connection message is
            // shown instead.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checked before and after the awaited call, so a cancelled fragment does not
                    // go on to touch views. The throw lands in the catch below.
                    ct.ThrowIfCancellationRequested();
                    DataRequest<InterviewList> response = await _interviewsService.GetInterviewsByFilter(_interviewData);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        AnalyticsHelper.TrackEvent("Interview.List");
                        // The assignment on the next line replaces the list with
                        // response.Data, which may be null.
                        interviewList = response.Data;
                        // Sets the listener's total before the UI update, so the listener already
                        // has the new count when paging resumes.
                        TOTAL_ITEMS = response.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            progressBar.Visibility = ViewStates.Gone;
                            LoadInterviewList(interviewList);
                            // Adds a footer only when the page holds fewer rows than the total.
                            // Example: 10 rows of a total of 25 add a footer. A null list or null
                            // total makes the lifted comparison false, so the list counts as the
                            // last page.
                            if (interviewList?.Count < TOTAL_ITEMS)
                            {
                                adapterInterview.AddLoadingFooter();
                                isLastPage = false;
                            }
                            else
                            {
                                isLastPage = true;
                            }
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            // Clears the listener's in-flight flag, so it can raise LoadMoreEvent
                            // again.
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
                catch (Exception e)
                {
                    // Any error ends here, including a cancellation thrown by the token checks
                    // above.
                    Activity.RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        // An error whose message equals the 429 status constant logs the user out.
                        // Any other error shows the timeout toast.
                        if (e.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
            }
            else
            {
                // Offline: the progress bar is hidden and a connection message is shown. The
                // scroll listener state is left as it was.
                Activity.RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        /// <summary>
        /// Fetches a later page with the shared query and appends it. Every branch removes the
        /// loading footer, clears isLoading and resets the listener, so a failed page can be
        /// requested again by scrolling.
        /// </summary>
        private async Task GetNextInterviewList(Dictionary<string, string> interviewData)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    DataRequest<InterviewList> response = await _interviewsService.GetInterviewsByFilter(interviewData);
                    ct.ThrowIfCancellationRequested();
                    if (response != null)
                    {
                        // Replaces interviewList with just this page. The full list lives only in
                        // the adapter.
                        interviewList = response.Data;
                        TOTAL_ITEMS = response.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            // The footer is removed before rows are appended, so new rows go above
                            // it and ItemCount below counts only interviews.
                            adapterInterview.RemoveLoadingFooter();
                            isLoading = false;
                            // An empty or null page adds nothing and leaves isLastPage as it was.
                            if (interviewList?.Count > 0)
                            {
                                adapterInterview.AddAll(interviewList);
                                // Compares the rows now held with the total. Example: 20 rows
                                // against a total of 25 add a footer again, and 25 rows against 25
                                // mark the last page.
                                if (adapterInterview.ItemCount < TOTAL_ITEMS)
                                {
                                    adapterInterview.AddLoadingFooter();
                                    isLastPage = false;
                                }
                                else
                                    isLastPage = true;
                            }
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                    else
                    {
                        // A null response only ends the loading state. Rows and isLastPage stay
                        // unchanged.
                        Activity.RunOnUiThread(() =>
                        {
                            if (adapterInterview != null)
                                adapterInterview.RemoveLoadingFooter();
                            isLoading = false;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                }
                catch (Exception e)
                {
                    // Same error rule as the first-page load: the 429 message logs out, and
                    // anything else shows the timeout toast. The adapter keeps its rows.
                    Activity.RunOnUiThread(() =>
                    {
                        if (adapterInterview != null)
                            adapterInterview.RemoveLoadingFooter();
                        isLoading = false;
                        if (e.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
            }
            else
            {
                // Offline: the footer is dropped and loading ends, so the user can scroll again
                // once the host is reachable.
                Activity.RunOnUiThread(() =>
                {
                    adapterInterview.RemoveLoadingFooter();
                    isLoading = false;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }

        /// <summary>
        /// Must run on the UI thread. It swaps in a new adapter, which drops old rows and any
        /// footer, then shows either the list or the empty-state layout.
        /// </summary>
        private void LoadInterviewList(List<InterviewList> lstInterviews)
        {
            adapterInterview = new AdapterInterview(Activity);
            rvInterview.SetAdapter(adapterInterview);
            // Null and empty lists both show the empty-state layout. The click listener is only
            // set when there are rows.
            if (lstInterviews?.Count > 0)
            {
                rvInterview.Visibility = ViewStates.Visible;
                relNoInterview.Visibility = ViewStates.Gone;
                adapterInterview.ClearAll();
                adapterInterview.AddAll(lstInterviews);
                adapterInterview.setItemClickListner(this);
            }
            else
            {
                rvInterview.Visibility = ViewStates.Gone;
                relNoInterview.Visibility = ViewStates.Visible;
            }
        }
        #endregion Serivce Calls and load list

        #region Tabs Load Data

        /// <summary>
        /// Reapplies the tab indicators and clickability for the saved tab, then loads archived or
        /// non-archived data from the saved switch. A tab value other than "my" or "all" loads
        /// nothing, but the reset button is still updated.
        /// </summary>
        private void LoadSelectedTabData(string selectedTab)
        {
            // Read fresh from preferences on every call, because the filter screen and the reset
            // action can change the switch between loads.
            showArchived = XamEssentialsPreference.ArchivedInterviewSwitch;
            switch (selectedTab)
            {
                case "my":
                    vMy.Visibility = ViewStates.Visible; vAll.Visibility = ViewStates.Invisible;
                    relMyInterviews.Clickable = false; relAllInterviews.Clickable = true;
                    if (!showArchived)
                        LoadTabDataNonArchived();
                    else
                        LoadTabData_Archived();
                    break;
                case "all":
                    vMy.Visibility = ViewStates.Invisible; vAll.Visibility = ViewStates.Visible;
                    relMyInterviews.Clickable = true; relAllInterviews.Clickable = false;
                    if (showArchived)
                        LoadTabData_Archived();
                    else
                        LoadTabDataNonArchived();
                    break;
            }
            ShowHideResetBtn();
        }
        /// <summary>
        /// Builds the query for the archived view: it has no Archived filter group, so it doesn't
        /// exclude archived interviews. The date group and the user group are added as in
        /// LoadTabDataNonArchived.
        /// </summary>
        private void LoadTabData_Archived()
        {
            string interviewFilterRadioBtn = XamEssentialsPreference.InterviewFilterRadioBtn;

            // A new dictionary on every call keeps the Add calls below from hitting keys of an
            // earlier load. Page always starts at PAGE_START, and the sort value is the sort
            // option followed by the sort type.
            Dictionary<string, string> _interviewData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort, XamEssentialsPreference.SortOptionIList+XamEssentialsPreference.SortTypeOptionIList },
                { ListFilterKeys.Page, Convert.ToString(PAGE_START) },
                { ListFilterKeys.PageSize, Constants.PAZE_SIZE },
                { ListFilterKeys.Group, "" },
                { ListFilterKeys.Filter, "" },
                { ListFilterKeys.List, interviewFilterRadioBtn },
                { ListFilterKeys.Category, XamEssentialsPreference.InterviewTypeId }
            };
            interviewData = _interviewData;
            // The date group is added only when the filter radio value is "All". It matches
            // interviews whose Date equals the label's date after FormatDate1 formats it.
            if (!string.IsNullOrEmpty(interviewFilterRadioBtn) && interviewFilterRadioBtn.Equals("All"))
            {
                // Each group is keyed "f[g][L]" for its logic word, and each condition is keyed
                // "f[g][F][c]" with P, O and V for property, operator and value.
                interviewData.Add("f[" + 0 + "][L]", "or");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][P]", "Date");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][V]", DateTimePickerFormater.FormatDate1(tvSelectedInterviewDate.Text));
                // For the "my" tab the user group takes the next free index, 1 here after the date
                // group. Its two conditions are joined with "or": the interviewers contain the
                // current user id, or UserId equals it.
                if (XamEssentialsPreference.SelectedInterviewTab.Equals("my"))
                {
                    interviewData.Add("f[" + 1 + "][L]", "or");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][P]", "Interviewers.Id");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][O]", "contains");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][P]", "UserId");
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][O]", "eq");
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][V]", UserData.GetCurrentUserId().ToString());
                }
            }
            else
            {
                // Without the date group, the user group takes index 0.
                if (XamEssentialsPreference.SelectedInterviewTab.Equals("my"))
                {
                    interviewData.Add("f[" + 0 + "][L]", "or");
                    interviewData.Add("f[" + 0 + "][F][" + 0 + "][P]", "Interviewers.Id");
                    interviewData.Add("f[" + 0 + "][F][" + 0 + "][O]", "contains");
                    interviewData.Add("f[" + 0 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
                    interviewData.Add("f[" + 0 + "][F][" + 1 + "][P]", "UserId");
                    interviewData.Add("f[" + 0 + "][F][" + 1 + "][O]", "eq");
                    interviewData.Add("f[" + 0 + "][F][" + 1 + "][V]", UserData.GetCurrentUserId().ToString());
                }
            }
            // The fetch runs in the background, so this method returns at once.
            FetchInterviewList(interviewData);
        }

        /// <summary>
        /// Starts the first-page load on a worker thread with the fragment's token. Errors that
        /// escape GetInterviewList are only logged.
        /// </summary>
        private void FetchInterviewList(Dictionary<string, string> _interviewData)
        {
            Task.Run(async () =>
            {
                try
                {
                    await GetInterviewList(_interviewData);
                }
                catch (OperationCanceledException e)
                {
                    MyLog.LogError("Interview list Load cancelled " + e.Message);
                }
                catch (Exception e)
                {
                    MyLog.LogError(e.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Builds the query for non-archived data. An Archived equals "false" group is always
        /// included, and group indexes are assigned in order as groups are added.
        /// </summary>
        private void LoadTabDataNonArchived()
        {
            string interviewFilterRadioBtn = XamEssentialsPreference.InterviewFilterRadioBtn;

            Dictionary<string, string> _interviewData = new Dictionary<string, string>
            {
                { ListFilterKeys.Sort, XamEssentialsPreference.SortOptionIList+XamEssentialsPreference.SortTypeOptionIList },
                { ListFilterKeys.Page, Convert.ToString(PAGE_START) },
                { ListFilterKeys.PageSize, Constants.PAZE_SIZE },
                { ListFilterKeys.Group, "" },
                { ListFilterKeys.Filter, "" },
                { ListFilterKeys.List, interviewFilterRadioBtn },
                { ListFilterKeys.Category, XamEssentialsPreference.InterviewTypeId }
            };
            interviewData = _interviewData;
            // With the "All" radio value the groups are: 0 the date, 1 Archived, and for "my" also
            // 2 the user. Otherwise: 0 Archived, and for "my" also 1 the user.
            if (!string.IsNullOrEmpty(interviewFilterRadioBtn) && interviewFilterRadioBtn.Equals("All"))
            {
                interviewData.Add("f[" + 0 + "][L]", "or");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][P]", "Date");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][V]", DateTimePickerFormater.FormatDate1(tvSelectedInterviewDate.Text));
                interviewData.Add("f[" + 1 + "][L]", "or");
                interviewData.Add("f[" + 1 + "][F][" + 0 + "][P]", "Archived");
                interviewData.Add("f[" + 1 + "][F][" + 0 + "][O]", "eq");
                // false.ToString() gives "False", and ToLower turns it into "false".
                interviewData.Add("f[" + 1 + "][F][" + 0 + "][V]", false.ToString().ToLower());
                if (XamEssentialsPreference.SelectedInterviewTab.Equals("my"))
                {
                    interviewData.Add("f[" + 2 + "][L]", "or");
                    interviewData.Add("f[" + 2 + "][F][" + 0 + "][P]", "Interviewers.Id");
                    interviewData.Add("f[" + 2 + "][F][" + 0 + "][O]", "contains");
                    interviewData.Add("f[" + 2 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
                    interviewData.Add("f[" + 2 + "][F][" + 1 + "][P]", "UserId");
                    interviewData.Add("f[" + 2 + "][F][" + 1 + "][O]", "eq");
                    interviewData.Add("f[" + 2 + "][F][" + 1 + "][V]", UserData.GetCurrentUserId().ToString());
                }
            }
            else
            {
                // Without the date group, Archived becomes group 0, and the user group shifts to
                // index 1.
                interviewData.Add("f[" + 0 + "][L]", "or");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][P]", "Archived");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][O]", "eq");
                interviewData.Add("f[" + 0 + "][F][" + 0 + "][V]", false.ToString().ToLower());
                if (XamEssentialsPreference.SelectedInterviewTab.Equals("my"))
                {
                    interviewData.Add("f[" + 1 + "][L]", "or");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][P]", "Interviewers.Id");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][O]", "contains");
                    interviewData.Add("f[" + 1 + "][F][" + 0 + "][V]", UserData.GetCurrentUserId().ToString());
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][P]", "UserId");
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][O]", "eq");
                    interviewData.Add("f[" + 1 + "][F][" + 1 + "][V]", UserData.GetCurrentUserId().ToString());
                }
            }
            FetchInterviewList(interviewData);
        }

        #endregion Tabs Load Data

        #endregion Load Tab Data

       

        #region --Menu Methods--

        /// <summary>
        /// Finds the menu items once and stores them. ShowHideResetBtn and the reset action use
        /// menuReset and menuFilter afterwards.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.profile_menu, menu);
            menuSearch = menu.FindItem(Resource.Id.action_search);
            menuFilter = menu.FindItem(Resource.Id.action_filter);
            menuReset = menu.FindItem(Resource.Id.action_reset);
            IMenuItem menuLogout = menu.FindItem(Resource.Id.action_logout);
            // Logout and search items are hidden on this screen. Only filter and reset can be
            // shown.
            menuLogout.SetVisible(false); menuSearch.SetVisible(false);
            SetMenuIcons();
            // Called here as well as after loads, because a load can finish before the menu
            // exists. ShowHideResetBtn checks menuReset for null for that reason.
            ShowHideResetBtn();
        }

        private void SetMenuIcons()
        {
            FontIcons.SetMenuIcon(Activity, menuSearch, Resource.String.fa_search, Resource.Color.xam_white, IconSizes.ICON_24);
            FontIcons.SetMenuIcon(Activity, menuReset, Resource.String.fa_refresh, Resource.Color.xam_white, IconSizes.ICON_20);
            FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.xam_white, IconSizes.ICON_24);
        }

        /// <summary>
        /// Returns true for the items handled here and false for other items.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            switch (id)
            {
                case Resource.Id.action_filter:
                    // A second tap before OnResume clears _isclicked is ignored.
                    if (_isclicked)
                    {
                        return true;
                    }
                    else
                    {
                        _isclicked = true;
                        intent = new Intent(Context, typeof(InterviewFilterActivity));
                        StartActivity(intent);
                        return true;
                    }
                case Resource.Id.action_reset:
                    // Reset clears the archive and type preferences, hides reset, turns the filter
                    // icon white and reloads non-archived data for the saved tab.
                    XamEssentialsPreference.RemoveArchivedSwitchInterview();
                    XamEssentialsPreference.RemoveInterviewTypeId();
                    menuReset.SetVisible(false);
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.xam_white, IconSizes.ICON_24);
                    LoadTabDataNonArchived();
                    return true;
                case Resource.Id.action_search:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Shows reset and a blue filter icon when a type other than "0" is chosen or the archive
        /// switch is on. Type "0" with the switch off hides reset and restores the white icon. An
        /// empty type id leaves the menu unchanged.
        /// </summary>
        private void ShowHideResetBtn()
        {
            string interviewTypeId = XamEssentialsPreference.InterviewTypeId;
            bool showArchived = XamEssentialsPreference.ArchivedInterviewSwitch;
            if (!string.IsNullOrEmpty(interviewTypeId))
            {
                if (!interviewTypeId.Equals("0") || showArchived)
                {
                    if (menuReset != null)
                        menuReset.SetVisible(true);
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.xam_blue_shade, IconSizes.ICON_24);
                }
                else
                {
                    if (menuReset != null)
                        menuReset.SetVisible(false);
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.fa_filter, Resource.Color.xam_white, IconSizes.ICON_24);
                }
            }
        }

        /// <summary>
        /// The date bar is shown only when the filter radio value is "All". That is also the only
        /// case where the load methods add a date filter.
        /// </summary>
        private void ShowHideDateFilter()
        {
            string interviewFilterRadioBtn = XamEssentialsPreference.InterviewFilterRadioBtn;
            if (!string.IsNullOrEmpty(interviewFilterRadioBtn) && interviewFilterRadioBtn.Equals("All"))
                linDate.Visibility = ViewStates.Visible;
            else
                linDate.Visibility = ViewStates.Gone;
        }
        #endregion --Menu Methods--

        /// <summary>
        /// Reloads only while the shared reload flag is set, then clears it, so later resumes skip
        /// the reload. _isclicked is cleared on every resume, so the filter menu can be opened
        /// again.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (Constants.ReloadInterviewList)
            {
                ShowHideDateFilter();
                // Same tab restore as in OnActivityCreated. Here the progress bar is shown first,
                // because the list may already hold rows.
                if (!string.IsNullOrEmpty(XamEssentialsPreference.SelectedInterviewTab))
                {
                    progressBar.Visibility = ViewStates.Visible;
                    LoadSelectedTabData(XamEssentialsPreference.SelectedInterviewTab);
                }
                else
                {
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    XamEssentialsPreference.SelectedInterviewTab = "my";
                    progressBar.Visibility = ViewStates.Visible;
                    LoadTabDataNonArchived();
                }
                Constants.ReloadInterviewList = false;

            }
            _isclicked = false;
        }

        public void onItemClick(View v, InterviewList item, int position)
        {
            // Only rows with a positive Id open the details screen, which receives the Id under
            // the "InterviewId" key.
            if (item.Id > 0)
            {
                intent = new Intent(Context, typeof(InterviewDetailsActivity));
                intent.PutExtra("InterviewId", item.Id);
                StartActivity(intent);
            }
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
        }

        public override void OnDetach()
        {
            base.OnDetach();
        }

    }
}
