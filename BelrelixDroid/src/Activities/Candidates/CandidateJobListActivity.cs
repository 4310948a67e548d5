using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Belrelix.Utility;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using static Belrelix.Utility.SortedPipelineStagesData;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// All the candidate's jobs ("show all" on the details screen): move each one on, reject it,
    /// pick its stage, open the job, and from a long press set it as primary or remove it.
    /// </summary>
    [Activity(Label = "Jobs", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class CandidateJobListActivity : AppCompatActivity, AdapterCandiadteJobs.OnItemClickListener
    {
        Toolbar toolbar;
        RecyclerView rvList;
        LinearLayout linNoData;
        TextView tvNoDataMessage;
        BottomSheetDialog mBottomSheetDialog;

        CandidateService _candidateService;
        CandidateDetails candidateDetails;
        int candidateId;
        bool hasEmmailId, hasPhoneNo;

        public CandidateJobListActivity()
        {
            _candidateService = CandidateService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.recyclerview);
            Title = "Jobs";
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            rvList = FindViewById<RecyclerView>(Resource.Id.recyclerview);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.txtnodataMessage);
            tvNoDataMessage.Text = "No Jobs";
            linNoData.Visibility = ViewStates.Gone;
            rvList.SetLayoutManager(new LinearLayoutManager(this));
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.LineDivider)));

            candidateId = Intent.GetIntExtra("candidateId", 0);
            hasEmmailId = Intent.GetBooleanExtra("hasEmmailId", false);
            hasPhoneNo = Intent.GetBooleanExtra("hasPhoneNo", false);
            LoadJobs();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The details screen clears the flag when it reloads; this list only follows it.
            if (Constants.RELOAD_CANDIDATE_DETAILS && candidateDetails != null)
                LoadJobs();
        }

        void LoadJobs()
        {
            Task.Run(async () =>
            {
                try
                {
                    await GetCandidateJobs();
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            });
        }

        private async Task GetCandidateJobs()
        {
            if (!Connectivity.IsHostReachable())
            {
                RunOnUiThread(() => MyToast.ToastShort(this, Constants.CONNECTION_MESG));
                return;
            }
            try
            {
                var details = await _candidateService.GetCandidateDetails(candidateId);
                RunOnUiThread(() =>
                {
                    if (details == null)
                        return;
                    candidateDetails = details;
                    var jobs = details.Jobs?.Where(j => j.Job != null).ToList() ?? new List<Candidate_Job>();
                    linNoData.Visibility = jobs.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
                    rvList.Visibility = jobs.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                    var adapter = new AdapterCandiadteJobs(this, jobs, details.Archived, details.GDPRWiped);
                    adapter.SetItemClickListner(this);
                    rvList.SetAdapter(adapter);
                });
            }
            catch (Exception ex)
            {
                RunOnUiThread(() =>
                {
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        UserLogout.Logout(this);
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                    else
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                });
            }
        }

        public void onItemClick(View v, Candidate_Job item, int position, bool isGDPRWiped)
        {
            if (v.Id == Resource.Id.tvCandidateJob)
            {
                var intent = new Intent(this, typeof(JobDetailsActivity));
                intent.PutExtra("JobId", item.Job.Id);
                StartActivity(intent);
                return;
            }
            if (!PermissionServiceCandidate.CanEdit(candidateDetails))
            {
                DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.user_no_rights_contact_admin));
                return;
            }
            if (!CandidateDetailsActivity.enableAction)
            {
                DialogUserRights.DialogPermissionCustomAlert(this, CandidateDetailsActivity.disableActionMessage);
                return;
            }
            switch (v.Id)
            {
                case Resource.Id.linCandidate_Jobs:
                    JobActions(item);
                    break;
                case Resource.Id.tvPipelineStages:
                    var intent = new Intent(this, typeof(SelectPipelineStageActivity));
                    intent.PutExtra("JobDetails", JsonConvert.SerializeObject(item));
                    intent.PutExtra("candidateId", candidateId);
                    intent.PutExtra("hasEmmailId", hasEmmailId);
                    intent.PutExtra("hasPhoneNo", hasPhoneNo);
                    StartActivity(intent);
                    break;
                case Resource.Id.ivNext:
                    // From Hired the next stage is the first screening stage, as on the details screen.
                    var next = StageTypeId(item.Status.Id) == (int)PipelineStageType.Hired
                        ? GetNextPipelineStageDetails() : GetNextPipelineStageDetails(item.Status.Id);
                    ChangeCandidateJobStatusActivity.Start(this, item, next, candidateId, hasEmmailId, hasPhoneNo);
                    break;
                case Resource.Id.ivClose:
                    ChangeCandidateJobStatusActivity.Start(this, item, GetDetailsByStageTypeID((int)PipelineStageType.Rejected), candidateId, hasEmmailId, hasPhoneNo);
                    break;
            }
        }

        /// <summary>
        /// Bottom sheet with "Set as primary" (not for the primary job) and "Remove job".
        /// </summary>
        void JobActions(Candidate_Job item)
        {
            mBottomSheetDialog = new BottomSheetDialog(this);
            var view = LayoutInflater.Inflate(Resource.Layout.custom_menu_job, null);
            mBottomSheetDialog.SetContentView(view);
            view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_changeJob).Visibility = ViewStates.Gone;
            view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_copyToJob).Visibility = ViewStates.Gone;
            var linSetPrimary = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_SetAsPrimary);
            var linRemove = view.FindViewById<LinearLayout>(Resource.Id.lin_bottom_sheet_RemoveJob);
            FontIcons.SetIconForImageView(this, view.FindViewById<ImageView>(Resource.Id.ivSetPrimary), Resource.String.iconic_exclaim,
                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this, view.FindViewById<ImageView>(Resource.Id.ivRemoveJob), Resource.String.iconic_delete_stroke,
                Resource.Color.audt_action_link, BelrelixEntity.IconSizes.ICON_24);
            linSetPrimary.Visibility = item.IsPrimary ? ViewStates.Gone : ViewStates.Visible;
            linSetPrimary.Click += (s, e) => ChangeJob(item, false);
            linRemove.Click += (s, e) =>
            {
                var builder = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetMessage("Are you sure you want to remove " + item.Job.Name + " from candidate ?");
                builder.SetPositiveButton("Remove", (sender, args) => ChangeJob(item, true));
                builder.SetNegativeButton(GetString(Resource.String.text_no), (sender, args) => { });
                builder.Create().Show();
            };
            mBottomSheetDialog.Show();
        }

        async void ChangeJob(Candidate_Job item, bool remove)
        {
            if (!Connectivity.IsHostReachable())
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            try
            {
                if (remove)
                    await _candidateService.DeleteCandidateJob(candidateId, item.Job.Id);
                else
                    await _candidateService.SetAsPrimaryJob(candidateId, item.Job.Id);
                mBottomSheetDialog?.Dismiss();
                MyToast.CustomToastShort(this, remove ? "Success - Job Removed" : "Success - Primary job set", Resource.Drawable.ToastSuccess);
                Constants.RELOAD_CANDIDATE_DETAILS = true;
                LoadJobs();
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    MyToast.CustomToastShort(this, GetString(Resource.String.data_not_found), Resource.Drawable.ToastError);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }
    }
}
