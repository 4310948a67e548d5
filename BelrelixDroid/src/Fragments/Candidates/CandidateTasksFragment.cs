/*
 * Lists a candidate's tasks in a paged RecyclerView and lets the user filter, complete, edit or
 * delete them. It reuses the interviews layout with its switch row made visible. The switch flips
 * filterTask, and every such change, completion or deletion reloads page 1 through GetTodoes,
 * which replaces the adapter contents. Further pages come from the scroll listener's LoadMoreEvent
 * through GetNextTodoes, which appends. The fragment owns the paging state and copies it into the
 * PaginationRVOnScrollListener after each request, and every request checks for internet access
 * through Xamarin.Essentials first.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Content;
using Belrelix.Droid.AndroidHelpers;
using Xamarin.Essentials;
using Belrelix.Services;
using Belrelix.Droid.Adapters.Candidates;
using BelrelixAndroid.AndroidHelpers;
using Android.Support.V7.App;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Models.Common;
using Belrelix.DTO;
using System.Collections.Generic;
using Belrelix.Models.Candidate;
using Belrelix.Droid.Listeners;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Belrelix.Entities;
using Belrelix.Droid.Utility;
using Belrelix.Utility;

namespace Belrelix.Droid.Fragments.Candidates
{
    public class CandidateTasksFragment : Android.Support.V4.App.Fragment, AdapterTasks.OnItemClickListener
    {
        private TodoesService _todoesService;
        private DatasourceParams datasourceParams;
        /// <summary>
        /// Deserialized from the arguments in OnCreate; read only by the delete permission check on
        /// long press.
        /// </summary>
        private CandidateDetails candidateDetails;
        private int candidateId;
        AdapterTasks adapterTasks;

        RecyclerView rvList;
        LinearLayoutManager mLayoutManager;
        List<DataResponseVM> lstTasks = new List<DataResponseVM>();
        private LinearLayout linSwitch;
        /// <summary>
        /// Static, so it holds the switch of the most recently created view and is shared by every
        /// instance of this fragment.
        /// </summary>
        public static Switch swFilterTask;
        TextView tvswMesg;
        TextView tvMesg;

        /// <summary>
        /// Page of the latest load-more request, recomputed from the adapter's item count rather
        /// than incremented.
        /// </summary>
        private int currentPage = PAGE_START;
        /// <summary>
        /// Total count from the latest response; a null total reaches the listener as 0 through
        /// Convert.ToInt32.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        private bool isLastPage = false;
        private bool isLoading = false;
        PaginationRVOnScrollListener onScrollListener;
        LinearLayout linNoData;
        /// <summary>
        /// Sent with every request; true pairs with the label "Show current" and false with "Show
        /// all".
        /// </summary>
        bool filterTask = true;
        int entityType;
        /// <summary>
        /// The confirmation dialog built last by CustomDialog; its "no" button dismisses it through
        /// this field.
        /// </summary>
        AlertDialog dialog;
        private static int PAGE_START = 1;

        public CandidateTasksFragment()
        {
            _todoesService = TodoesService.Instance;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Arguments != null)
            {
                candidateId = Arguments.GetInt("CandiadteId");
                string candidateDetailsJson = Arguments.GetString("candidateDetails");
                candidateDetails = JsonConvert.DeserializeObject<CandidateDetails>(candidateDetailsJson);

            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflates the same layout as the interviews list, and the switch row is made visible
            // below.
            View view = inflater.Inflate(Resource.Layout.fragment_candidate_interviews, container, false);
            InitViews(view);
            ClickListeners();
            SetIcons();

            linSwitch.Visibility = ViewStates.Visible;
            SetRecyclerviewLayoutManager();

            // Set here, before OnActivityCreated and the load-more callback build DatasourceParams
            // with it; it is passed unchanged in every request.
            entityType = 1;
            //pagination
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;
                    // Integer division drops the footer if present, so 20 rows gives 20/10+1 = 3
                    // and 20 rows plus footer gives 21/10+1 = 3.
                    currentPage = adapterTasks.ItemCount / Constants.PAZE_SIZE_10 + 1;
                    Handler handler = new Handler();
                    // The parameters are built inside the delayed callback, so they carry the
                    // filterTask value in effect when the callback runs.
                    handler.PostDelayed(async () =>
                    {
                        datasourceParams = new DatasourceParams("Id-desc", currentPage, Constants.PAZE_SIZE_10, string.Empty, string.Empty, entityType, candidateId, filterTask);
                        await GetNextTodoes(datasourceParams);
                    }, Constants.HANDLER_DELAY);
                };
            }
            // The starting label matches filterTask being true; the unchecked branch of the switch
            // handler sets the same text.
            swFilterTask.Text= ("Show current");
            tvswMesg.Text = Constants.SWITCH_TASK;
            return view;
        }

        /// <summary>
        /// Always loads page 1 with filterTask reset to true, without checking candidateId, after
        /// OnCreateView has created the listener and set entityType.
        /// </summary>
        public async override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            filterTask = true;
            datasourceParams = new DatasourceParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_10, string.Empty, string.Empty, entityType, candidateId, filterTask);
            await GetTodoes(datasourceParams);
            
        }

        private void InitViews(View view)
        {
            rvList = (RecyclerView)view.FindViewById(Resource.Id.rvList);
            linSwitch = (LinearLayout)view.FindViewById(Resource.Id.linSwitch);
            swFilterTask = (Switch)view.FindViewById(Resource.Id.swFilterTask);
            tvswMesg = (TextView)view.FindViewById(Resource.Id.tvswMesg);
            linNoData = (LinearLayout)view.FindViewById(Resource.Id.linNoData);
            tvMesg = (TextView)view.FindViewById(Resource.Id.tvMesg);
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.belrelix_ic_task, Resource.Color.textGray, BelrelixEntity.IconSizes.ICON_24);
        }

        private void ClickListeners()
        {
            swFilterTask.CheckedChange += SwFilterTask_CheckedChange;
        }

        /// <summary>
        /// Checking the switch sets filterTask false with the label "Show all"; unchecking sets it
        /// true with "Show current". Either way the list is rebuilt from page 1, and any exception
        /// is swallowed.
        /// </summary>
        private async void SwFilterTask_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (e.IsChecked)
                {
                    filterTask = false;
                    swFilterTask.Text = "Show all";
                }
                else
                {
                    filterTask = true;
                    swFilterTask.Text = "Show current";
                }
                datasourceParams = new DatasourceParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_10, string.Empty, string.Empty, entityType, candidateId, filterTask);
                await GetTodoes(datasourceParams);
            }
            catch (Exception)
            {
            }
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_insetleft)));
            adapterTasks = new AdapterTasks(Activity);
            rvList.SetAdapter(adapterTasks);
            // The click listener is attached once here, so it applies whether or not the first
            // load returns rows.
            adapterTasks.setItemClickListner(this);
        }

        /// <summary>
        /// Clears before adding so a reload replaces rows. A null or empty list shows the no-data
        /// panel and leaves the adapter untouched.
        /// </summary>
        private void LoadTask(List<DataResponseVM> lstTasks)
        {
            if (lstTasks?.Count > 0)
            {
                adapterTasks.ClearAll();
                adapterTasks.addAll(lstTasks);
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
        /// Dispatches on the tapped view: the status area completes the task, and the details area
        /// opens AddTaskActivity in edit mode with the task and candidate ids. While
        /// CandidateDetailsActivity.enableAction is false, both show the disabled-action dialog
        /// instead.
        /// </summary>
        public async void onItemClickAsync(View v, DataResponseVM item)
        {
            switch (v.Id)
            {
                case Resource.Id.linStatus:
                    if (CandidateDetailsActivity.enableAction)
                    {
                        await CompleteTaskAsync(item);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
                    }
                    break;
                case Resource.Id.linDetails:
                    if (CandidateDetailsActivity.enableAction)
                    {
                        Intent intent = new Intent(Activity, typeof(AddTaskActivity));
                        intent.PutExtra("type", "editTask");
                        intent.PutExtra("taskId", item.Id);
                        intent.PutExtra("candidateId", candidateId);
                        StartActivity(intent);
                    }
                    else
                    {
                        DialogUserRights.DialogPermissionCustomAlert(Activity, CandidateDetailsActivity.disableActionMessage);
                    }
                    break;
            }

        }

        /// <summary>
        /// A long press on the details area offers deletion only when actions are enabled and the
        /// candidate permits tasks. If either check fails, the same archived-candidate toast is
        /// shown.
        /// </summary>
        public void onItemLongClickAsync(View v, DataResponseVM item)
        {
            switch (v.Id)
            {
                case Resource.Id.linDetails:
                    if (CandidateDetailsActivity.enableAction && PermissionServiceCandidate.CanTask(candidateDetails))
                    {
                        CustomDialog(GetString(Resource.String.dialogbox_del), GetString(Resource.String.dialog_yes), item.Id);
                    }
                    else
                    {
                        MyToast.CustomToastShort(Activity,BelrelixEntity.AlertMessages.CAND_ARCHIVED, Resource.Drawable.belrelix_ic_error);
                        return;
                    }
                break;
            }

        }

        /// <summary>
        /// The dialog can't be closed by back or an outside touch, so only its buttons close it;
        /// "yes" runs DeleteTask with the given id.
        /// </summary>
        public void CustomDialog(string message, string positiveBtnText, int Id)
        {
            AlertDialog.Builder builder1 = new AlertDialog.Builder(Activity, Resource.Style.ConfirmDialogBox);
            builder1.SetMessage(message);
            builder1.SetCancelable(false);
            builder1.SetPositiveButton(positiveBtnText, async delegate
            {
                await DeleteTask(Id);
            });

            builder1.SetNegativeButton(Activity.GetString(Resource.String.dialog_no), delegate
            {
                // dialog is the field assigned below, so it is set by the time this button can be
                // pressed.
                if (dialog != null)
                    dialog.Dismiss();
            });
            dialog = builder1.Create();
            dialog.Show();
            // Button colours are set after Show because AlertDialog creates its buttons only then.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorBlue));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.redFailed));
        }

        /// <summary>
        /// Loads page 1 and replaces the list. With Total 25 and 10 rows the footer is added and
        /// isLastPage is false; with Total 4 and 4 rows this is the last page. Without internet
        /// only a toast is shown and the list stays as it was.
        /// </summary>
        private async Task GetTodoes(DatasourceParams datasourceParams)
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;
            if (current == NetworkAccess.Internet)
            {
                try
                {
                    var request = await _todoesService.GetTodoes(datasourceParams);
                    lstTasks = request.Data;
                    TOTAL_ITEMS = request.Total;
                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                    LoadTask(lstTasks);
                    if (lstTasks.Count < TOTAL_ITEMS)
                    {
                        adapterTasks.addLoadingFooter();
                        isLastPage = false;
                    }
                    else
                    {
                        isLastPage = true;
                    }
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception e)
                {
                    // The exception message is compared with status-code constants: the 429 one
                    // logs the user out, the 404 one shows a not-found toast, and anything else a
                    // timeout toast.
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
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            // Cleared on every path, including no connection and failures.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Appends the next page. The footer is removed first so that ItemCount, compared with the
        /// total, counts only rows: 20 shown after this page against Total 25 re-adds the footer,
        /// while 25 marks the last page. An empty page appends nothing and leaves isLastPage as it
        /// was.
        /// </summary>
        private async Task GetNextTodoes(DatasourceParams datasourceParams)
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;
            if (current == NetworkAccess.Internet)
            {
                try
                {

                    var request = await _todoesService.GetTodoes(datasourceParams);
                    if (request != null)
                    {
                        lstTasks = request.Data;
                        TOTAL_ITEMS = request.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        adapterTasks.removeLoadingFooter();
                        isLoading = false;
                        if (lstTasks?.Count > 0)
                        {
                            adapterTasks.addAll(lstTasks);

                            if (adapterTasks.ItemCount < TOTAL_ITEMS)
                            {
                                adapterTasks.addLoadingFooter();
                                isLastPage = false; ;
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
                catch (Exception e)
                {
                    // The footer and loading flag are reset so a failed page leaves no footer row
                    // behind.
                    adapterTasks.removeLoadingFooter();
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
                // Without internet the pending footer is dropped and loading cleared, the same as
                // on failure.
                adapterTasks.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// After a successful delete, page 1 is reloaded with the current filter so the removed row
        /// disappears and the total and footer are recomputed.
        /// </summary>
        private async Task DeleteTask(int id)
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;

            if (current == NetworkAccess.Internet)
            {
                try
                {
                    await _todoesService.DeleteTask(id);
                    datasourceParams = new DatasourceParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_10, string.Empty, string.Empty, entityType, candidateId, filterTask);
                    await GetTodoes(datasourceParams);
                }
                catch (Exception e)
                {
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
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }

        }
        /// <summary>
        /// Sends the task id to the service and branches on response.Complete. When true, it logs
        /// "completed-task", confirms and reloads page 1. When false, it logs "added-task" and
        /// confirms without reloading. A null response shows the timeout toast.
        /// </summary>
        async Task CompleteTaskAsync(DataResponseVM item)
        {
            var current = Xamarin.Essentials.Connectivity.NetworkAccess;

            if (current == NetworkAccess.Internet)
            {
                try
                {
                    var response = await _todoesService.CompleteTask(item.Id);
                    if (response != null)
                    {
                        if (response.Complete)
                        {
                            IntercomHelpers.LogEvent("completed-task");
                            MyToast.CustomToastShort(Activity, "Success - Task Completed", Resource.Drawable.belrelix_ic_check);
                            datasourceParams = new DatasourceParams("Id-desc", PAGE_START, Constants.PAZE_SIZE_10, string.Empty, string.Empty, entityType, candidateId, filterTask);
                            await GetTodoes(datasourceParams);

                        }
                        else
                        {
                            IntercomHelpers.LogEvent("added-task");
                            MyToast.CustomToastShort(Activity, "Success - Task Added", Resource.Drawable.belrelix_ic_check);
                        }

                    }
                    else
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                }

                catch (Exception e)
                {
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
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }
    }
}
