/*
 * Shows a paged list of notifications, fetched from NotificationsService twenty rows at a time in
 * "Id-desc" order. OnCreateView builds the views and wires a PaginationRVOnScrollListener; its
 * LoadMoreEvent works out the next page and calls GetNextNotificationsList, which appends rows.
 * The first load, pull-to-refresh and the "Mark all as read" menu item each request page one
 * through GetNotificationsList, which replaces the adapter. Requests run on thread-pool tasks, and
 * every view or adapter change is posted back with Activity.RunOnUiThread. After each response the
 * fragment copies its isLastPage, isLoading and total into the listener and clears serviceCalled,
 * so the listener can ask for another page.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Services;
using System.Linq;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.DTO;
using Belrelix.Droid.Adapters.Others;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Models.Notification;
using BelrelixAndroid.AndroidHelpers;
using AlertDialog = Android.App.AlertDialog;
using Belrelix.Models.Common;
using Refractored.Controls;
using Belrelix.Droid.Listeners;
using Android.Graphics;

namespace Belrelix.Droid.Fragments.Others
{
    /// <summary>
    /// Implements AdapterNotifications.OnItemClickListener so the adapter can hand row taps to
    /// onItemClick once LoadNotificationsList registers this fragment.
    /// </summary>
    public class NotificationsFragment : Android.Support.V4.App.Fragment, AdapterNotifications.OnItemClickListener
    {
        /// <summary>
        /// Created in OnCreateView; its token is passed to every Task.Run here and checked before
        /// and after each service request.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;

        private NotificationsService _notificationService;
        private LinearLayout linNoData;
        private SwipeRefreshLayout swipeRefreshLayout;
        private RecyclerView recycler_view;
        private LinearLayoutManager mLayoutManager;
        private AdapterNotifications adapterNotifications;
        /// <summary>
        /// Starts false and becomes true only from the menu item. It is never set back, so later
        /// refreshes and page loads also send true.
        /// </summary>
        private bool setRead;
        /// <summary>
        /// First page number, used by the first load, refresh and mark-read.
        /// </summary>
        static int PAGE_START = 1;
        private int currentPage = PAGE_START;
        /// <summary>
        /// Holds res.Total from the last response. Lifted comparisons such as Count &lt;
        /// TOTAL_ITEMS are false when it is null, so a null total counts as the last page;
        /// Convert.ToInt32 turns null into 0.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        private bool isLastPage;
        private bool isLoading;
        private PaginationRVOnScrollListener onScrollListener;
        /// <summary>
        /// Holds only the most recent page returned, while the adapter holds every row shown so
        /// far.
        /// </summary>
        private List<NotificationsData> lstNotifications;
        private IMenuItem menuMarkAllRead ;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _notificationService = NotificationsService.Instance;
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_notifications, container, false);
            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.notifications);
            // InitViews must run first, because ClickListeners and SetRecyclerviewLayoutManager
            // use the views it finds. mLayoutManager must exist before the scroll listener is
            // built from it below.
            InitViews(view);
            ClickListeners();
            SetRecyclerviewLayoutManager();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            recycler_view.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                // Seeds the listener with the starting state: not last page, not loading, and a
                // total of 0 until the first response arrives.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    // Only the fragment's flag changes here; the listener's copy is refreshed when
                    // the response handler writes isLoading back.
                    isLoading = true;
                    // Derives the next page from rows already shown; integer division drops the
                    // loading footer from the count. With a page size of 20 and 20 rows, with or
                    // without the footer, 20 / 20 + 1 = 2.
                    currentPage = (adapterNotifications.ItemCount / Constants.PAZE_SIZE_20) + 1;
                    // The task is not awaited. Cancellation and other errors are logged inside it
                    // and never reach the caller.
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            NotificationParams parms = new NotificationParams("Id-desc", currentPage, Constants.PAZE_SIZE_20, string.Empty, string.Empty, setRead);
                            await GetNextNotificationsList(parms, ct).ConfigureAwait(false);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Job list Load cancelled " + ex.Message);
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
            _ = Task.Run(async () =>
            {
                try
                {
                    // Loads the first page once the activity exists, since the response handlers
                    // call Activity.RunOnUiThread.
                    NotificationParams parms = new NotificationParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_20, string.Empty, string.Empty, setRead);
                    await GetNotificationsList(parms, ct).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Notifications list Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        private void ClickListeners()
        {
            swipeRefreshLayout.Refresh += SwipeRefresh;
            swipeRefreshLayout.SetColorSchemeResources(Resource.Color.theme_Primary, Resource.Color.theme_Primary);
        }

        private void InitViews(View view)
        {
            recycler_view = view.FindViewById<RecyclerView>(Resource.Id.recycler_view);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linear_no_data);
            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            recycler_view.SetLayoutManager(mLayoutManager);
            // Draws the list_item_divider drawable between rows.
            recycler_view.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.list_item_divider)));
            // Gives the list an empty adapter until LoadNotificationsList swaps in a fresh one on
            // each first-page load.
            adapterNotifications = new AdapterNotifications(Activity);
            recycler_view.SetAdapter(adapterNotifications);
        }

        async Task GetNotificationsList(NotificationParams notificationParams, CancellationToken ct)
        {
            // When the host is unreachable, only a toast is shown and the listener's flags are
            // left unchanged.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    DataRequest<NotificationsData> res = await _notificationService.GetNotifications(notificationParams);
                    ct.ThrowIfCancellationRequested();
                    // A null response throws here and is handled by the catch below as a timeout.
                    lstNotifications = res.Data;
                    TOTAL_ITEMS = res.Total;
                    // Written on the background thread, before the UI update is posted.
                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                    Activity.RunOnUiThread(() =>
                    {
                        LoadNotificationsList(lstNotifications);
                        // A footer is added while fewer rows arrived than the total. For example,
                        // 20 of 45 adds the footer and leaves paging open, while 12 of 12 marks
                        // the last page. A null list also marks the last page.
                        if (lstNotifications != null && lstNotifications.Count < TOTAL_ITEMS)
                        {
                            adapterNotifications.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                        onScrollListener.isLastPage = isLastPage;
                        // This method does not reset isLoading; it copies the fragment's current
                        // value.
                        onScrollListener.isLoading = isLoading;
                        // Clearing serviceCalled lets the scroll listener fire LoadMoreEvent
                        // again.
                        onScrollListener.serviceCalled = false;
                    });
                }
                catch (System.Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                    MyLog.LogError(ex.Message);
                }
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
            }
        }

        async Task GetNextNotificationsList(NotificationParams notificationParams, CancellationToken ct)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    DataRequest<NotificationsData> res = await _notificationService.GetNotifications(notificationParams);
                    ct.ThrowIfCancellationRequested();
                    // A null response skips the UI update entirely.
                    if (res != null)
                    {
                        lstNotifications = res.Data;
                        TOTAL_ITEMS = res.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        Activity.RunOnUiThread(() =>
                        {
                            // Removing the footer first keeps new rows after the existing ones; it
                            // is added back below if more remain.
                            adapterNotifications.removeLoadingFooter();
                            isLoading = false;
                            // An empty page appends nothing and leaves isLastPage as it was.
                            if (lstNotifications != null && lstNotifications.Count > 0)
                            {
                                adapterNotifications.addAll(lstNotifications);
                                // Compares all rows shown with the total. For example, after page
                                // 2 with 40 rows and a total of 45, the footer returns and the
                                // next load asks for 40 / 20 + 1 = 3; at 45 rows it is the last
                                // page.
                                if (adapterNotifications.ItemCount < TOTAL_ITEMS)
                                {
                                    adapterNotifications.addLoadingFooter();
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
                }
                catch (System.Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // Resets loading on failure so that scrolling can try the same page again.
                        isLoading = false;
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                    MyLog.LogError(ex.Message);
                }
            }
            else
            {
                Activity.RunOnUiThread(() =>
                {
                    // Drops the footer that stood for the pending page and clears loading, so a
                    // later scroll can retry.
                    adapterNotifications.removeLoadingFooter();
                    isLoading = false;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }

        private void LoadNotificationsList(List<NotificationsData> lstNotifications)
        {
            // A new adapter discards the old rows and any footer, which is why first-page loads
            // replace the list instead of appending.
            adapterNotifications = new AdapterNotifications(Activity);
            recycler_view.SetAdapter(adapterNotifications);
            if (lstNotifications != null && lstNotifications.Count > 0)
            {
                recycler_view.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;
                adapterNotifications.ClearAll();
                adapterNotifications.addAll(lstNotifications);
                // The click listener is registered only when rows exist; the no-data branch leaves
                // the new adapter without one.
                adapterNotifications.setItemClickListner(this);
            }
            else
            {
                recycler_view.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
            }
        }

        void SwipeRefresh(object sender, EventArgs e)
        {
            _ = Task.Run(async () =>
            {
                try
                {
                    NotificationParams parms = new NotificationParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_20, string.Empty, string.Empty,setRead);
                    await GetNotificationsList(parms, ct).ConfigureAwait(false);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Notifications list Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
            // The spinner stops as soon as the task is queued, without waiting for the load to
            // finish.
            swipeRefreshLayout.Refreshing = false;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.mark_read_menu, menu);
            menuMarkAllRead = menu.FindItem(Resource.Id.mark_tasks);
            // Sets the title in code, so any title from the menu resource is replaced.
            menuMarkAllRead.SetTitle("Mark all as read");
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;
            if (id == Resource.Id.mark_tasks)
            {
                _ = Task.Run(async () =>
                {
                    try
                    {
                        // Sets the flag before building the request, so this reload and every
                        // later request carry it.
                        setRead = true;
                        NotificationParams parms = new NotificationParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_20, string.Empty, string.Empty, setRead);
                        await GetNotificationsList(parms, ct).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Notifications list Load cancelled " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
                // Returns true to mark the item as handled; other items return false and are left
                // to other handlers.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Candidate notifications pass EntityId as "CandiadteId"; job notifications pass EntityId
        /// as "JobId". Any other type does nothing, and exceptions, such as a
        /// null EntityId, are swallowed.
        /// </summary>
        public void onItemClick(View v, NotificationsData item, int position)
        {
            try
            {
                Intent intent;
                // EntityType is an int, so it is compared against the NotificationType values cast
                // to int.
                switch (item.EntityType)
                {
                    case (int)NotificationType.Candidate:
                        intent = new Intent(Activity, typeof(CandidateDetailsActivity));
                        intent.PutExtra("CandiadteId", item.EntityId.Value);
                        StartActivity(intent);
                        break;
                    case (int)NotificationType.Jobs:
                        intent = new Intent(Context, typeof(JobDetailsActivity));
                        intent.PutExtra("JobId", item.EntityId.Value);
                        StartActivity(intent);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
