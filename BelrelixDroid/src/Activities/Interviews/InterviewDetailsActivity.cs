using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Interviews;
using Belrelix.Droid.Utility;
using Belrelix.Models.Interviews;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// One interview (extra InterviewId): its type, time, venue, interviewers and job, and its
    /// candidates in InterviewCandidateListFragment. A status change or removal there broadcasts
    /// ACTION_RECEIVER_INT_CAND_LIST with RealodActivity and finishes this screen, so the screen
    /// opens again with the new state.
    /// </summary>
    [Activity(Label = "Interview", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InterviewDetailsActivity : AppCompatActivity
    {
        private ProgressBar progressBar;
        private TextView tvInterviewName, tvInterviewType, tvInterviewDate, tvInterviewVenue, tvInterviewers, tvJobName, tvCandidateCounts;
        private int interviewId;
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private LocalBroadcastManager localBroadcastManager;
        private ReloadReceiver receiver;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_interview_details);
            InitViews();
            interviewId = Intent.GetIntExtra("InterviewId", 0);
            cts = new CancellationTokenSource();
            ct = cts.Token;

            receiver = new ReloadReceiver(this);
            localBroadcastManager = LocalBroadcastManager.GetInstance(this);
            localBroadcastManager.RegisterReceiver(receiver, new IntentFilter(Constants.ACTION_RECEIVER_INT_CAND_LIST));

            Constants.RELOAD_INTERVIEW_DETAILS = false;
            LoadCandidates();
            Task.Run(async () =>
            {
                try
                {
                    await GetInterviewDetails();
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Interview details Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        private void InitViews()
        {
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            tvInterviewName = FindViewById<TextView>(Resource.Id.tvInterviewName);
            tvInterviewType = FindViewById<TextView>(Resource.Id.tvInterviewType);
            tvInterviewDate = FindViewById<TextView>(Resource.Id.tvInterviewDate);
            tvInterviewVenue = FindViewById<TextView>(Resource.Id.tvInterviewVenue);
            tvInterviewers = FindViewById<TextView>(Resource.Id.tvInterviewers);
            tvJobName = FindViewById<TextView>(Resource.Id.tvJobName);
            tvCandidateCounts = FindViewById<TextView>(Resource.Id.tvCandidateCounts);
        }

        /// <summary>
        /// Shows the interview's candidates (pipelineStageId 0: all of them).
        /// </summary>
        private void LoadCandidates()
        {
            Bundle args = new Bundle();
            args.PutInt("pipelineStageId", 0);
            args.PutInt("InterviewId", interviewId);
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.frameInterviewCandidates, new InterviewCandidateListFragment { Arguments = args }).Commit();
        }

        private async Task GetInterviewDetails()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    InterviewDetails details = await InterviewsService.Instance.GetInterviewDetails(interviewId);
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (details != null)
                            ShowDetails(details);
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                            UserLogout.Logout(this);
                        else
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        private void ShowDetails(InterviewDetails details)
        {
            tvInterviewName.Text = details.Name;
            tvInterviewType.Text = details.InterviewType + " Interview" + (details.Archived ? " (Archived)" : string.Empty);
            if (!string.IsNullOrEmpty(details.StartDate))
            {
                tvInterviewDate.Text = DateTimePickerFormater.Format_Date(details.StartDate) + ", " + DateTimePickerFormater.ConvetDateTimetoTime(details.StartDate)
                    + (string.IsNullOrEmpty(details.EndDate) ? string.Empty : " - " + DateTimePickerFormater.ConvetDateTimetoTime(details.EndDate));
            }
            tvInterviewVenue.Text = string.Join(", ", new[] { details.Venue, details.Address }.Where(s => !string.IsNullOrEmpty(s)));
            tvInterviewers.Text = details.Interviewers?.Count > 0 ? string.Join(", ", details.Interviewers.Select(i => i.Name ?? i.Text)) : GetString(Resource.String.noneValue);
            tvJobName.Text = details.JobName;
            tvCandidateCounts.Text = $"Confirmed {details.Confirmed} of {details.Total}";
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A candidate opened from the list was changed (rating, likes, stage): show the list
            // again with its new state.
            if (Constants.RELOAD_INTERVIEW_DETAILS)
            {
                Constants.RELOAD_INTERVIEW_DETAILS = false;
                LoadCandidates();
            }
        }

        protected override void OnDestroy()
        {
            localBroadcastManager.UnregisterReceiver(receiver);
            base.OnDestroy();
        }

        /// <summary>
        /// Opens the same interview again when the candidate list asks for it (the list finishes
        /// this screen itself).
        /// </summary>
        private class ReloadReceiver : BroadcastReceiver
        {
            private readonly InterviewDetailsActivity owner;

            public ReloadReceiver(InterviewDetailsActivity owner)
            {
                this.owner = owner;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (intent.GetBooleanExtra("RealodActivity", false))
                {
                    owner.StartActivity(owner.Intent);
                }
            }
        }
    }
}
