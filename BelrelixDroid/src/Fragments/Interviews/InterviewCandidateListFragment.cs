/*
 * Shows the candidates of one interview in a RecyclerView and lets the user open, re-status or
 * remove each one. OnCreateView reads InterviewId and pipelineStageId from the arguments and
 * starts a background load, filtered by stage when pipelineStageId is non-zero. The result is
 * posted to the UI thread, where LoadInterviewCandidateList switches between the list and a
 * no-data panel. A long press opens a bottom action sheet whose options lead, after permission and
 * DisableActions checks, to a status picker or a removal confirmation. Both changes run on the
 * thread pool with the shared token ct. On success they set Constants.ReloadInterviewList, send a
 * local broadcast and finish the host activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.DTO;
using Belrelix.Entities;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Common;
using Belrelix.Models.Interviews;
using Belrelix.Utility;
using Android.Support.V4.App;
using Belrelix.Services;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static Belrelix.Droid.Adapters.Interviews.AdapterInterviewCandidateList;
using Fragment = Android.Support.V4.App.Fragment;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.Adapters.Interviews;

namespace Belrelix.Droid.Fragments.Interviews
{
    /// <summary>
    /// Registers itself with the adapter as the item click listener, so taps and long presses
    /// arrive in onItemClick.
    /// </summary>
    public class InterviewCandidateListFragment : Fragment, OnItemClickListener
    {
        /// <summary>
        /// Created in OnCreateView. Its token ct is shared by the list load and by the
        /// status-change and removal tasks, and each of these checks it before and after its
        /// service call.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private CandidateService _candidateService;
        private DocumentService _documentService;
        private InterviewsService _interviewsService;

        private RecyclerView rvCandidateList;
        private LinearLayout linNoData;

        private RecyclerView.LayoutManager mLayoutManager;
        private AdapterInterviewCandidateList adapter;

        /// <summary>
        /// Read from the fragment arguments. InterviewId must be positive for anything to load. A
        /// pipelineStageId of 0 selects the unfiltered interview list, and any other value filters
        /// by that stage.
        /// </summary>
        private int pipelineStageId, InterviewId;

        /// <summary>
        /// Replaced by the service result. It may hold null when the response has no data, and
        /// LoadInterviewCandidateList treats that as empty.
        /// </summary>
        private List<InterviewCandidateList> lstInterviewCandidateList;

        /// <summary>
        /// Holds the removal confirmation dialog so its Cancel button can dismiss it.
        /// </summary>
        private Android.App.AlertDialog dialog;
        private LocalBroadcastManager localBroadcastManager;

        private TextView tvMesg;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _interviewsService = InterviewsService.Instance;
            _candidateService = CandidateService.Instance;
            _documentService = DocumentService.Instance;

            // Used after a successful status change or removal to notify receivers registered for
            // ACTION_RECEIVER_INT_CAND_LIST.
            localBroadcastManager = LocalBroadcastManager.GetInstance(Activity);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_candidate_list, container, false);

            // Views must be bound before SetIcons and the layout manager setup, since both use
            // them.
            InitViews(view);
            SetIcons();
            SetRecyclerviewLayoutManager();

            // A new source is made each time the view is created, so the tasks started here use
            // this view's token.
            cts = new CancellationTokenSource();
            ct = cts.Token;

            lstInterviewCandidateList = new List<InterviewCandidateList>();

            // Without arguments, or with an InterviewId of 0 or less, nothing is fetched and the
            // layout stays as inflated.
            if (Arguments != null)
            {
                pipelineStageId = Arguments.GetInt("pipelineStageId");
                InterviewId = Arguments.GetInt("InterviewId");

                if (InterviewId > 0)
                {
                    if (pipelineStageId == 0)   // Interviews
                    {
                        // The load runs on the thread pool so the network call does not block the
                        // UI; GetInterviewCandidateList posts the view work back to the UI thread
                        // itself.
                        Task.Run(async () =>
                        {
                            try
                            {
                                // An empty filter selects the unfiltered request path in
                                // GetInterviewCandidateList.
                                await GetInterviewCandidateList(InterviewId, ct, string.Empty);
                                            
                            }
                            catch (OperationCanceledException ex)
                            {
                                MyLog.LogError("Interview Candidate List Load cancelled " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                MyLog.LogError(ex.Message);
                            }
                        }, ct);
                    }
                    else     // Pipelines
                    {
                        // Builds a query-string filter from four parts joined by '&'. For
                        // pipelineStageId 3 it gives
                        // f[0][L]=and&f[0][F][0][P]=Status&f[0][F][0][O]=eq&f[0][F][0][V]=3.
                        string field = "f[" + 0 + "][L]=and";
                        string property = "f[" + 0 + "][F][" + 0 + "][P]=Status";
                        string action = "f[" + 0 + "][F][" + 0 + "][O]=eq";
                        string value = "f[" + 0 + "][F][" + 0 + "][V]=" + pipelineStageId;
                        string filterFormed = field + "&" + property + "&" + action + "&" + value;

                        Task.Run(async () =>
                        {
                            try
                            {

                                await GetInterviewCandidateList(InterviewId, ct, filterFormed);
                            }
                            catch (OperationCanceledException ex)
                            {
                                MyLog.LogError("Interview Candidate List Load cancelled " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                MyLog.LogError(ex.Message);
                            }
                        }, ct);
                    }
                }
            }
            return view;
        }

        private void SetIcons()
        {
            // Puts the interview icon above the no-data message.
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.icon_interview, Resource.Color.colorIconLarge, BelrelixEntity.IconSizes.ICON_24);
        }
        private void InitViews(View view)
        {
            rvCandidateList = view.FindViewById<RecyclerView>(Resource.Id.rvCandidateList);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvInfoMesg);
            // The no-data text is set once here and shown whenever a load returns no rows.
            tvMesg.Text = GetString(Resource.String.mesg_interview_stage_no_candidate_yet);
        }
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvCandidateList.SetLayoutManager(mLayoutManager);
            // Draws a horizontal divider between rows.
            rvCandidateList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.horizontal_divider)));

        }
        /// <summary>
        /// Fetches the candidate list sorted by "Id-asc" and hands it to LoadInterviewCandidateList
        /// on the UI thread. Errors inside the reachability branch, including
        /// OperationCanceledException from the token checks, are caught here and shown as a toast;
        /// they are not rethrown.
        /// </summary>
        private async Task GetInterviewCandidateList(int interviewId, CancellationToken ct, string filterFormed)
        {
            DataRequest<InterviewCandidateList> result = new DataRequest<InterviewCandidateList>();
            // When the host is unreachable, no request is made and only a connection toast is
            // shown.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // A non-empty filter means pipeline mode. The request then passes 1 as its
                    // fourth argument instead of 0, along with the filter.
                    if (!string.IsNullOrEmpty(filterFormed))
                    {
                        // Checks on both sides of the await let a cancelled token stop the flow
                        // before the request and before any UI update.
                        ct.ThrowIfCancellationRequested();
                        result = await _interviewsService.GetInterviewCandidateList(interviewId, "Id-asc", string.Empty, 1, filterFormed);
                        ct.ThrowIfCancellationRequested();
                    }
                    else
                    {
                        ct.ThrowIfCancellationRequested();
                        result = await _interviewsService.GetInterviewCandidateList(interviewId, "Id-asc", string.Empty, 0, filterFormed);
                        ct.ThrowIfCancellationRequested();
                    }

                    if (result != null)
                    {
                        lstInterviewCandidateList = result.Data;


                        // Views may only be touched on the UI thread, and this code runs on a pool
                        // thread started by Task.Run.
                        Activity.RunOnUiThread(() =>
                        {
                            LoadInterviewCandidateList(lstInterviewCandidateList);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // A message equal to Constants.STATUS_CODE_429 logs the user out and skips
                        // the timeout toast. Any other error shows Constants.TIMEOUT_ERROR.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                            return;
                        }
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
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
        /// <summary>
        /// Shows the list when it has at least one item; otherwise it hides the list and shows the
        /// no-data panel. A null list makes Count null, which does not compare greater than 0, so
        /// it takes the empty branch.
        /// </summary>
        private void LoadInterviewCandidateList(List<InterviewCandidateList> lstInterviewCandidateList)
        {
            if (lstInterviewCandidateList?.Count > 0)
            {
                rvCandidateList.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;

                // A new adapter is built on every load instead of updating the old one, and the
                // fragment registers as its click listener.
                adapter = new AdapterInterviewCandidateList(Activity, lstInterviewCandidateList);
                rvCandidateList.SetAdapter(adapter);

                adapter.setItemClickListner(this);
            }
            else
            {
                rvCandidateList.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Builds the long-press action sheet for one candidate, titled with its current status.
        /// Each option carries the item's Id and DisableActions, plus the sheet itself, so a later
        /// success can dismiss it.
        /// </summary>
        private void DialogStatusChange_Delete(InterviewCandidateList item, int position)
        {
            var mbuilder = new Android.App.AlertDialog.Builder(Activity, Resource.Style.AppCompatAlertDialogStyle);
            Android.Views.LayoutInflater inflater = Activity.LayoutInflater;
            View mview = inflater.Inflate(Resource.Layout.dialog_interview_change, null);
            mbuilder.SetView(mview);
            var alertDialog = mbuilder.Create();

            TextView tvDialogViewStatusTitle;
            TextView tvDialogMenuChangeStatus, tvDialogMenuDelete;
            tvDialogViewStatusTitle = mview.FindViewById<TextView>(Resource.Id.tvDialogViewStatusTitle);
            tvDialogMenuChangeStatus = mview.FindViewById<TextView>(Resource.Id.tvDialogMenuChangeStatus);
            tvDialogMenuDelete = mview.FindViewById<TextView>(Resource.Id.tvDialogMenuDelete);

            FontIcons.SetDrawableLeftIcon(Activity, tvDialogMenuChangeStatus, Resource.String.icon_edit_contained, Resource.Color.colorIconMedium, BelrelixEntity.IconSizes.ICON_16);
            FontIcons.SetDrawableLeftIcon(Activity, tvDialogMenuDelete, Resource.String.icon_delete, Resource.Color.colorIconMedium, BelrelixEntity.IconSizes.ICON_16);

            tvDialogViewStatusTitle.Text = item.StatusName;
            
            tvDialogMenuChangeStatus.Click += delegate (object sender, EventArgs EventArgs)
            {
                StatusChangeOnClick(sender, EventArgs, item.StatusName, item.Id, item.DisableActions, alertDialog);
            };
            tvDialogMenuDelete.Click += delegate (object sender, EventArgs EventArgs)
            {
                DeleteCandidateOnClick(sender, EventArgs, item.Id, item.DisableActions , alertDialog);
            };

            // Gravity is set on the window before Show so the sheet appears anchored to the bottom
            // of the screen.
            Window window = alertDialog.Window;
            window.SetGravity(GravityFlags.Bottom);
            alertDialog.Show();
        }
        /// <summary>
        /// A candidate with DisableActions set gets a permission alert instead of the status
        /// picker.
        /// </summary>
        private void StatusChangeOnClick(object sender, EventArgs e, string statusName, int id, bool DisableActions , Android.App.AlertDialog alertDialog)
        {
            if(DisableActions)
            {
                DialogUserRights.DialogPermissionCustomAlert(Activity, GetString(Resource.String.mesg_cannot_delete_interview));
                return;
            }
            DialogChangeInterviewStatus(statusName, id, alertDialog);
        }

        /// <summary>
        /// Checks the interview-level add/remove permission first, then the item's DisableActions
        /// flag. The confirmation is shown only when both pass; a missing permission gives its own
        /// alert.
        /// </summary>
        private void DeleteCandidateOnClick(object sender, EventArgs e, int id, bool DisableActions, Android.App.AlertDialog alertDialog)
        {
            if(PermissionServiceInterview.CanAddRemoveCandidate(InterviewId))
            {
                if (DisableActions)
                {
                    DialogUserRights.DialogPermissionCustomAlert(Activity, GetString(Resource.String.mesg_cannot_delete_interview));
                    return;
                }
                ConfirmatnDialogRemoveCandidate(id, alertDialog);
                return;
            }

            DialogUserRights.DialogPermissionCustomAlert(Activity, GetString(Resource.String.mesg_permission_to_remove_candidate));
        }
        
        /// <summary>
        /// Asks for confirmation before removing. Yes runs RemoveCandidate on the thread pool with
        /// the shared token and passes the action sheet so it can be closed on success.
        /// </summary>
        private void ConfirmatnDialogRemoveCandidate(int id, Android.App.AlertDialog alertDialog)
        {
            var mbuilder = new Android.App.AlertDialog.Builder(Activity, Resource.Style.AppCompatAlertDialogStyle);
            mbuilder.SetMessage("Are you sure you want to remove candidate?");
            mbuilder.SetPositiveButton(GetString(Resource.String.btnYes), (senderAlert, args) =>
            {
                Task.Run(async () =>
                {
                    try
                    {
                        await RemoveCandidate(id, ct, alertDialog);

                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogDebug("Remove candidate cancelled " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            });
            mbuilder.SetNegativeButton(GetString(Resource.String.btnCancel), (senderAlert, args) =>
            {
                // The dialog field is assigned below before Show, so it is set by the time this
                // button can be pressed.
                if (dialog != null)
                {
                    dialog.Dismiss();
                }
            });

            dialog = mbuilder.Create();
            dialog.Show();
            // Button colours are set after Show because AlertDialog buttons are only available
            // once the dialog has been shown.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorRed));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.colorPrimary));
        }
        /// <summary>
        /// Opens a radio-button picker preset to the current status and routes the chosen status to
        /// TvChangeStatusOnClick. The local dialog here hides the dialog field of the same name.
        /// </summary>
        private void DialogChangeInterviewStatus(String statusName, int id, Android.App.AlertDialog alertDialog)
        {
            Dialog dialog = new Dialog(Activity);
            LayoutInflater inflater = LayoutInflater.From(Activity);

            dialog.SetContentView(Resource.Layout.dialog_interview_candidate_change_status);
            RadioGroup rgDialogStatusChange = dialog.FindViewById<RadioGroup>(Resource.Id.rgDialogStatusChange);
            RadioButton radioStatusPending = dialog.FindViewById<RadioButton>(Resource.Id.radioStatusPending);
            RadioButton radioStatusInvited = dialog.FindViewById<RadioButton>(Resource.Id.radioStatusInvited);
            RadioButton radioStatusConfirmed = dialog.FindViewById<RadioButton>(Resource.Id.radioStatusConfirmed);
            RadioButton radioStatusDeclined = dialog.FindViewById<RadioButton>(Resource.Id.radioStatusDeclined);
            TextView btnDialogStatusCancel = dialog.FindViewById<TextView>(Resource.Id.btnDialogStatusCancel);
            TextView btnDialogStatusChange = dialog.FindViewById<TextView>(Resource.Id.btnDialogStatusChange);

            // Preselects the radio button matching the current status name. A name outside the
            // four cases leaves no button checked.
            switch (statusName)
            {
                case "Pending":
                    radioStatusPending.Checked = true;
                    break;
                case "Invited":
                    radioStatusInvited.Checked = true;
                    break;
                case "Confirmed":
                    radioStatusConfirmed.Checked = true;
                    break;
                case "Declined":
                    radioStatusDeclined.Checked = true;
                    break;
            }

            // Overwrites the captured statusName parameter with the checked button's text. The
            // Change handler below reads that same variable at click time, so it sends the latest
            // choice, or the original status if nothing changed. The switch in
            // TvChangeStatusOnClick matches on this text, so the radio labels must equal the four
            // case strings.
            rgDialogStatusChange.CheckedChange += delegate (object sender, RadioGroup.CheckedChangeEventArgs e)
            {
                statusName = dialog.FindViewById<RadioButton>(e.CheckedId).Text;
            };

            btnDialogStatusChange.Click += delegate (object sender, EventArgs EventArgs)
            {
                TvChangeStatusOnClick(sender, EventArgs, dialog, statusName, id, alertDialog);
            };

            btnDialogStatusCancel.Click += delegate (object sender, EventArgs EventArgs)
            {
                TvCancelOnClick(sender, EventArgs, dialog);
            };

            dialog.Show();
        }

        private void TvCancelOnClick(object sender, EventArgs eventArgs, Dialog dialog)
        {
            if (dialog != null)
            {
                dialog.Dismiss();
            }
        }

        /// <summary>
        /// Maps the status name to its InterviewStatus value and sends it as a string. A name
        /// matching none of the four cases leaves selectedStatusId at 0.
        /// </summary>
        private void TvChangeStatusOnClick(object sender, EventArgs eventArgs, Dialog dialog, string selectedStatus, int id, Android.App.AlertDialog alertDialog)
        {
            int selectedStatusId = 0;
            Task.Run(async () =>
            {
                try
                {
                    switch (selectedStatus)
                    {
                        case "Pending":
                            selectedStatusId = (int)BelrelixEntity.InterviewStatus.Pending;
                            break;
                        case "Invited":
                            selectedStatusId = (int)BelrelixEntity.InterviewStatus.Invited;
                            break;
                        case "Confirmed":
                            selectedStatusId = (int)BelrelixEntity.InterviewStatus.Confirmed;
                            break;
                        case "Declined":
                            selectedStatusId = (int)BelrelixEntity.InterviewStatus.Declined;
                            break;
                    }

                    ChangeInterviewStatusParams statusParams = new ChangeInterviewStatusParams(id, selectedStatusId.ToString());

                    await ChangeInterviewStatus(statusParams, ct, dialog, selectedStatus, alertDialog); 

                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Change status cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        /// <summary>
        /// Sends the status change. On success it closes the picker and the action sheet, shows a
        /// toast, sets Constants.ReloadInterviewList and broadcasts ACTION_RECEIVER_INT_CAND_LIST
        /// with RealodActivity true. It then finishes the host activity rather than refreshing this
        /// list.
        /// </summary>
        private async Task ChangeInterviewStatus(ChangeInterviewStatusParams statusParams, CancellationToken ct, Dialog dialog, String selectedStatus, Android.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    await _interviewsService.ChangeInterviewStatus(statusParams);

                    ct.ThrowIfCancellationRequested();

                    Activity.RunOnUiThread(() =>
                    {
                        if (dialog != null)
                        {
                            dialog.Dismiss();
                        }
                        if (alertDialog != null)
                        {
                            alertDialog.Dismiss();
                        }
                        
                        MyToast.CustomToastShort(Activity, "Success - Status changed.", Resource.Drawable.ic_toast_success);

                        Constants.ReloadInterviewList = true;
                        Intent intent = new Intent(Constants.ACTION_RECEIVER_INT_CAND_LIST);
                        intent.PutExtra("RealodActivity", true);
                        localBroadcastManager.SendBroadcast(intent);
                        Activity.Finish();
                    });
                }
                catch (Exception ex)
                {
                    // Any failure, including a cancellation thrown by the token checks above,
                    // shows the generic status-change error toast.
                    Activity.RunOnUiThread(() =>
                    {
                        MyToast.CustomToastShort( Activity, GetString(Resource.String.mesg_status_change_error), Resource.Drawable.ic_toast_error);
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

        /// <summary>
        /// Deletes the candidate from the interview by its candidate-interview Id. On success it
        /// follows the same close, toast, flag, broadcast and finish steps as
        /// ChangeInterviewStatus. Only the action sheet is dismissed here, since an AlertDialog
        /// closes itself when its positive button is pressed.
        /// </summary>
        private async Task RemoveCandidate(int candidateInterviewId, CancellationToken ct, Android.App.AlertDialog alertDialog)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    await _interviewsService.DeleteInterviewCandidate(candidateInterviewId);

                    ct.ThrowIfCancellationRequested();

                    Activity.RunOnUiThread(() =>
                    {
                        if (alertDialog != null)
                        {
                            alertDialog.Dismiss();
                        }
                        MyToast.CustomToastShort(Activity, "Success - Candidate removed.", Resource.Drawable.ic_toast_success);

                        Constants.ReloadInterviewList = true;
                        Intent intent = new Intent(Constants.ACTION_RECEIVER_INT_CAND_LIST);
                        intent.PutExtra("RealodActivity", true);
                        localBroadcastManager.SendBroadcast(intent);
                        Activity.Finish();
                    });
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // Removal failures show the same status-change error message.
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.mesg_status_change_error), Resource.Drawable.ic_toast_error);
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

        /// <summary>
        /// Called by the adapter. A plain click opens CandidateDetailsActivity with the item's
        /// CandidateId under the key CandiadteId; a long click opens the action sheet.
        /// </summary>
        public void onItemClick(View v, InterviewCandidateList item, int position, int clickType)
        {
            switch (clickType)
            {
                case (int)BelrelixEntity.ClickType.click:
                    Intent intent = new Intent(Activity, typeof(CandidateDetailsActivity));
                    intent.PutExtra("CandiadteId", item.CandidateId);
                    StartActivity(intent);
                    break;

                case (int)BelrelixEntity.ClickType.longClick:
                    DialogStatusChange_Delete(item, position);                    
                    break;
            }
        }
    }
}
