using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Others;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Jobs;
using Belrelix.Droid.Utility;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// A job's candidates, one tab per pipeline stage (the first, "All", lists every stage). The
    /// menu opens the job's info and its job boards.
    /// </summary>
    [Activity(Label = "Job", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class JobDetailsActivity : AppCompatActivity
    {
        Toolbar toolbar;
        TabLayout tabLayout;
        ViewPager viewpager;
        ProgressBar progressBar;
        int jobId;
        JobDetails jobDetails;
        JobService _jobService;
        StatisticsService _statisticsService;
        CancellationTokenSource cts;
        CancellationToken ct;

        public JobDetailsActivity()
        {
            _jobService = JobService.Instance;
            _statisticsService = StatisticsService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_job_details);
            InitViews();

            if (Intent.Extras != null)
            {
                jobId = Intent.Extras.GetInt("JobId");
            }

            cts = new CancellationTokenSource();
            ct = cts.Token;
            Task.Run(async () =>
            {
                try
                {
                    await GetJobDetails(jobId);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Job details Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogError(ex.Message);
                }
            }, ct);
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_left);
            toolbar.NavigationClick += (s, e) => Finish();
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            viewpager = FindViewById<ViewPager>(Resource.Id.viewpager);
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A publish (all or one board) or unpublish all on the job boards screen changed the
            // job's published state.
            if (jobDetails != null && JobPublishActivity.jobsPublishUnpublishOnPortals != 0)
            {
                jobDetails.Published = JobPublishActivity.jobsPublishUnpublishOnPortals == 1;
                JobPublishActivity.jobsPublishUnpublishOnPortals = 0;
            }
        }

        #region Service Calls
        async Task GetJobDetails(int jobId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var details = await _jobService.GetJobDetails(jobId);
                    var stages = await _statisticsService.GetCandidateByStatus(jobId, true, true);
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        jobDetails = details;
                        SupportActionBar.Title = details.Name;
                        LoadStages(stages);
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                        {
                            MyToast.ToastShort(this, GetString(Resource.String.err_record_does_not_exist));
                            Finish();
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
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
        #endregion

        void LoadStages(List<CandidatePipelineStages> stages)
        {
            var adapterViewPager = new AdapterViewPager(SupportFragmentManager);
            foreach (var stage in stages ?? new List<CandidatePipelineStages>())
            {
                Bundle bundle = new Bundle();
                bundle.PutInt("pipelineStageId", stage.StageId);
                bundle.PutInt("jobId", jobId);
                adapterViewPager.AddFragment(new CandidateListFragment { Arguments = bundle }, stage.StageName + " (" + stage.Count + ")");
            }
            viewpager.Adapter = adapterViewPager;
            tabLayout.SetupWithViewPager(viewpager);
        }

        #region OptionMenu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_job_details, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (jobDetails == null)
                return base.OnOptionsItemSelected(item);
            Intent intent;
            switch (item.ItemId)
            {
                case Resource.Id.action_job_info:
                    intent = new Intent(this, typeof(JobInfoActivity));
                    intent.PutExtra("JobInfo", JsonConvert.SerializeObject(jobDetails));
                    StartActivity(intent);
                    return true;
                case Resource.Id.action_job_publish:
                    intent = new Intent(this, typeof(JobPublishActivity));
                    intent.PutExtra("JobId", jobId);
                    intent.PutExtra("published", jobDetails.Published);
                    StartActivity(intent);
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        #endregion
    }
}
