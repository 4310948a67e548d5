/*
 * Shows one contact's CRM tasks as a paged list in a fragment, with a switch that toggles between
 * current-only and all tasks. The contact id comes from the fragment arguments. Page 1 is loaded
 * when the activity is created, and again after every switch toggle, task completion or deletion.
 * Later pages are requested when the scroll listener raises LoadMoreEvent. GetTask and GetNextTask
 * write the server total and the isLastPage and isLoading flags into the fragment and then copy
 * them onto the listener, which uses them to decide when to ask again. Tapping a row's checkbox
 * completes the task, tapping its edit icon opens the editor, and long-pressing the edit icon asks
 * to delete the task.
 */
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Crm_Contact;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    public class TaskFragment : Android.Support.V4.App.Fragment, AdapterTasks.OnItemClickListener
    {
        /// <summary>
        /// Page number used for the first load and for every reload started by FetchTaskList.
        /// </summary>
        private static int PAGE_START = 1;
        int currentPage = PAGE_START;
        /// <summary>
        /// Total count from the last response; Convert.ToInt32 turns a null total into 0, and
        /// comparisons against a null total are false.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        /// <summary>
        /// True asks GetTaskListParams for current tasks only; it is true while the switch is
        /// unchecked, matching the initial "Show current" label.
        /// </summary>
        bool filterTask = true;
        #region Fields
        CrmService _crmService;
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private string contactId;
        private AdapterTasks adapter;
        private RecyclerView rvList;
        private LinearLayoutManager mLayoutManager;
        private LinearLayout linSwitch;
        /// <summary>
        /// Being static, this one field is shared by every instance of the fragment and holds the
        /// switch from the most recently inflated view.
        /// </summary>
        public static Switch swFilterTask;
        private TextView tvswMesg;
        private TextView tvMesg;
        private ProgressBar progressBar;
        /// <summary>
        /// Holds only the page from the latest response; the full accumulated list lives in the
        /// adapter.
        /// </summary>
        List<CrmTodo> lstTasks;
        /// <summary>
        /// These two flags are copied onto onScrollListener after each response; the listener reads
        /// its own copies, not these fields.
        /// </summary>
        bool isLastPage = false;
        bool isLoading = false;
        PaginationRVOnScrollListener onScrollListener;
        private LinearLayout linNoData;
        private Dictionary<string, string> taskParams;
        private AlertDialog dialog;
        #endregion

        #region Overrides
        /// <summary>
        /// Runs before any view exists; contactId stays null when the fragment was created without
        /// arguments.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _crmService = CrmService.Instance;
            cts = new CancellationTokenSource();
            ct = cts.Token;

            if (Arguments != null)
            {
                contactId = Arguments.GetString("ContactId");
            }
        }

        /// <summary>
        /// InitViews must run first because ClickListeners, SetIcons and the visibility calls all
        /// use the views it finds. SetRecyclerviewLayoutManager must run before the scroll listener
        /// is built, because it creates mLayoutManager.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_crm_task, container, false);
            InitViews(view);
            ClickListeners();
            SetIcons();

            linSwitch.Visibility = ViewStates.Visible;
            taskParams = new Dictionary<string, string>();
            SetRecyclerviewLayoutManager();
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                // No response has arrived yet, so the listener starts with a total of 0 and the
                // flags still at their false defaults.
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;
                    // Infers the page to request from how many rows the adapter already holds.
                    // Integer division drops the loading footer, if present. With a page size of
                    // 10 and 10 tasks, ItemCount is 10 or 11, so 10 / 10 + 1 = 2.
                    currentPage = (adapter.ItemCount / Constants.PAZE_SIZE_10) + 1;
                    // The Handler is created inside the scroll callback and posts to that thread's
                    // looper, so the fetch starts after Constants.HANDLER_DELAY rather than during
                    // the scroll event.
                    Handler handler = new Handler();
                    System.Action action = async () =>
                    {
                        // Parameters are rebuilt here so that the page computed above and the
                        // current filter state are both used.
                        taskParams = _crmService.GetTaskListParams(currentPage, contactId, filterTask);
                        await GetNextTask(taskParams);
                    };
                    handler.PostDelayed(action, Constants.HANDLER_DELAY);
                };
            }
            swFilterTask.Text = "Show current";
            tvswMesg.Text = Constants.SWITCH_TASK;
            return view;
        }

        /// <summary>
        /// Loads the first page once the activity exists, after OnCreateView has built the adapter
        /// and the listener that GetTask updates.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            await FetchTaskList();
        }
        /// <summary>
        /// Always restarts at PAGE_START with the current filter and shows the spinner; GetTask
        /// then replaces the adapter contents instead of appending to them.
        /// </summary>
        private async Task FetchTaskList()
        {
            progressBar.Visibility = ViewStates.Visible;
            taskParams = _crmService.GetTaskListParams(PAGE_START, contactId, filterTask);
            await GetTask(taskParams);
        }
        #endregion

        #region Init
        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.rvList);
            linSwitch = view.FindViewById<LinearLayout>(Resource.Id.linSwitch);
            swFilterTask = view.FindViewById<Switch>(Resource.Id.swFilterTask);
            tvswMesg = view.FindViewById<TextView>(Resource.Id.tvswMesg);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMesg);
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        }

        /// <summary>
        /// Puts a light gray 24-size icon above the empty-list message.
        /// </summary>
        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg,
                 Resource.String.FA_SOLID_NOTE, Resource.Color.colorLightGray,
                 BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// Registers the fragment as the adapter's click listener, so row taps and long-presses
        /// come back to onItemClickAsync and onItemLongClickAsync.
        /// </summary>
        void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new BelrelixAndroid.AndroidHelpers.DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.divider)));
            adapter = new AdapterTasks(Activity);
            rvList.SetAdapter(adapter);
            adapter.setItemClickListner(this);
        }

        private void ClickListeners()
        {
            swFilterTask.CheckedChange += SwFilterTask_CheckedChange;
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Checked means "Show all": filterTask becomes false and the label switches. For example,
        /// turning the switch on reloads page 1 with filterTask false, and the adapter is cleared
        /// and refilled with the new result.
        /// </summary>
        private async void SwFilterTask_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (e.IsChecked)
                {
                    swFilterTask.Text = "Show all";
                    filterTask = false;
                }
                else
                {
                    swFilterTask.Text = "Show current";
                    filterTask = true;
                }
                await FetchTaskList();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Hides the spinner, then either replaces all rows or shows the empty view. A null list
        /// gives a null Count, and null &gt; 0 is false, so it also shows "No Tasks".
        /// </summary>
        private void LoadTask(List<CrmTodo> lstTasks)
        {
            progressBar.Visibility = ViewStates.Gone;
            if (lstTasks?.Count > 0)
            {
                adapter.ClearAll();
                adapter.AddAll(lstTasks);
                rvList.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;
            }
            else
            {
                rvList.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
                tvMesg.Text = "No Tasks";
            }
        }

        /// <summary>
        /// Dispatches on which child view was tapped. The checkbox completes the task. The edit
        /// icon opens AddTaskActivity in "editTask" mode with the task id. Any other view is
        /// ignored.
        /// </summary>
        public async void onItemClickAsync(View v, CrmTodo item)
        {
            switch (v.Id)
            {
                case Resource.Id.chkTask:
                    await CompleteTaskAsync(item);
                    break;
                case Resource.Id.ivEditTask:
                    var intent = new Android.Content.Intent(Activity, typeof(AddTaskActivity));
                    intent.PutExtra("Type", "editTask");
                    intent.PutExtra("TaskId", item.Id);
                    StartActivity(intent);
                    break;
            }
        }

        /// <summary>
        /// Only a long-press on the edit icon does anything; it opens the delete confirmation for
        /// that task's id.
        /// </summary>
        public void onItemLongClickAsync(View v, CrmTodo item)
        {
            try
            {
                switch (v.Id)
                {
                    case Resource.Id.ivEditTask:
                        CustomDialog(item.Id);

                        break;

                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds a confirmation dialog that the back key cannot dismiss. OK deletes the task and
        /// reloads the list. Cancel dismisses the dialog through the dialog field, which is why the
        /// created dialog is stored there.
        /// </summary>
        public void CustomDialog(string Id)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity, Resource.Style.AlertDialogTheme);
            builder.SetMessage(GetString(Resource.String.taskConfirmDelete));
            builder.SetCancelable(false);
            builder.SetPositiveButton(GetString(Resource.String.okTask), async delegate
            {
                await DeleteTask(Id);

            });
            builder.SetNegativeButton(GetString(Resource.String.cancel), delegate
            {
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });
            dialog = builder.Create();
            dialog.Show();
            // Button colors are set after Show because the dialog's buttons exist only once it has
            // been shown.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorDarkGray));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorPrimaryDark));
        }
        #endregion

        #region API CallFunction
        /// <summary>
        /// Loads the first page, replacing whatever the adapter holds. A loading footer is added
        /// only when more rows remain on the server. For example, 10 rows with a total of 25 adds a
        /// footer and leaves isLastPage false, while 25 of 25 sets isLastPage true. A null response
        /// changes nothing except the serviceCalled reset at the end.
        /// </summary>
        private async Task GetTask(Dictionary<string, string> _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var getTaskResponse = await _crmService.GetTodoes(_params);
                    if (getTaskResponse != null)
                    {
                        lstTasks = getTaskResponse.Data;
                        TOTAL_ITEMS = getTaskResponse.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        LoadTask(lstTasks);
                        // A null list or a null total makes this comparison false, so the page is
                        // treated as the last one.
                        if (lstTasks?.Count < TOTAL_ITEMS)
                        {
                            adapter.AddLoadingFooter();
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
                catch (Exception ex)
                {
                    progressBar.Visibility = ViewStates.Gone;
                    // Failures are told apart only by comparing the exception message with the
                    // status constants. The first constant logs the user out, the second shows the
                    // generic error toast, and anything else shows the timeout message.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.anErrorHasOccured), Resource.Drawable.icon_error);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                // When the host is unreachable, the spinner and any loading footer are removed and
                // the connection message is shown; the list itself is left as it was.
                progressBar.Visibility = ViewStates.Gone;
                adapter.RemoveLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            // Reset on every path, success, failure or offline, so the listener is free to request
            // a page again.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Appends a later page. The footer is removed before AddAll so the new rows follow the
        /// existing ones instead of the footer. Then the adapter count is compared with the total.
        /// For example, 20 rows of 25 puts the footer back, and 25 of 25 sets isLastPage true.
        /// </summary>
        private async Task GetNextTask(Dictionary<string, string> _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var getTaskResponse = await _crmService.GetTodoes( _params);

                    if (getTaskResponse != null)
                    {
                        lstTasks = getTaskResponse.Data;
                        TOTAL_ITEMS = getTaskResponse.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        adapter.RemoveLoadingFooter();
                        isLoading = false;
                        adapter.AddAll(lstTasks);
                        if (adapter.ItemCount < TOTAL_ITEMS)
                        {
                            adapter.AddLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                    }
                    // The flags are copied even when the response is null. In that case isLoading
                    // still holds the true set by LoadMoreEvent, so the listener keeps treating a
                    // load as in progress.
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception ex)
                {
                    // On failure the footer is removed and isLoading cleared before the error is
                    // reported, so the list does not stay in its loading state.
                    adapter.RemoveLoadingFooter();
                    isLoading = false;
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.anErrorHasOccured), Resource.Drawable.icon_error);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                adapter.RemoveLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            onScrollListener.serviceCalled = false;


        }


        /// <summary>
        /// Sends the completion call for the tapped task. The toast and the logged event depend on
        /// the Complete value of the item passed in. On any non-null response, page 1 is reloaded
        /// so the current or all filter is applied again. A null response shows "Failed" and leaves
        /// the list unchanged.
        /// </summary>
        private async Task CompleteTaskAsync(CrmTodo crmTodo)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var getTaskCompleteResponse = await _crmService.CompleteTask(crmTodo.Id);
                    if (getTaskCompleteResponse != null)
                    {
                        if (crmTodo.Complete)
                        {
                            IntercomHelpers.LogEvent("added-task");
                            MyToast.CustomToastShort(Activity, "Success - Task Added", Resource.Drawable.icon_tick);
                        }
                        else
                        {
                            IntercomHelpers.LogEvent("completed-task");
                            MyToast.CustomToastShort(Activity, "Success - Task Completed", Resource.Drawable.icon_tick);
                        }
                        await FetchTaskList();

                    }
                    else
                    {
                        MyToast.CustomToastShort(Activity, "Failed", Resource.Drawable.icon_error);
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.anErrorHasOccured), Resource.Drawable.icon_error);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Deletes the task and reloads page 1. The result of the delete call is not inspected, so
        /// only an exception stops the reload, and that exception is reported with the same message
        /// mapping as the other calls.
        /// </summary>
        private async Task DeleteTask(string id)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    await _crmService.DeleteTask(id);
                    await FetchTaskList();
                }
                catch (Exception ex)
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.anErrorHasOccured), Resource.Drawable.icon_error);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }
        #endregion
    }
}
