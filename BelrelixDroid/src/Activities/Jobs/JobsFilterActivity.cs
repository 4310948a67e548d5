using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.DTO.Aggregates;
using Belrelix.Helpers;
using Belrelix.Models.Aggregates;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using static Belrelix.Entities.BelrelixEntity;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Filters the job list: which jobs (all, active, closed, published, internal), archived jobs,
    /// an organisation (picked in Select_OrganizationActivity) and the sort. Apply saves them and
    /// tells JobsFragment to reload through its broadcast.
    /// </summary>
    [Activity(Label = "Filter", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class JobsFilterActivity : AppCompatActivity
    {
        static readonly Dictionary<int, string> listOptions = new Dictionary<int, string>
        {
            { Resource.Id.rbAllJobs, RadioBtnsText.All }, { Resource.Id.rbActiveJobs, RadioBtnsText.Active }, { Resource.Id.rbClosedJobs, RadioBtnsText.Closed },
            { Resource.Id.rbPublishedJobs, RadioBtnsText.Published }, { Resource.Id.rbInternalJobs, RadioBtnsText.Internal }
        };
        static readonly Dictionary<int, string> sortOptions = new Dictionary<int, string>
        {
            { Resource.Id.rbSortPostedDate, SortOptions.SortPostedDate }, { Resource.Id.rbSortJobName, SortOptions.SortName },
            { Resource.Id.rbSortDepartment, SortOptions.SortDept }, { Resource.Id.rbSortLocation, SortOptions.SortLocation }
        };
        static readonly Dictionary<int, string> sortTypes = new Dictionary<int, string>
        {
            { Resource.Id.rbSortAsc, SortOptionsType.SortType_Asc }, { Resource.Id.rbSortDesc, SortOptionsType.SortType_Desc }
        };
        /// <summary>
        /// The organisation last picked, kept for its name while the saved filter still holds it.
        /// </summary>
        static Bucket selectedOrganization;

        Toolbar toolbar;
        RadioGroup rgJobsList, rgJobsSortBy, rgJobsSortOrder;
        Switch swArchivedJobs;
        TextView tvJobsOrganization;
        Button btnApplyJobsFilter;
        JobService _jobService;
        string searchTerm, savedAggregateJson;

        public JobsFilterActivity()
        {
            _jobService = JobService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_jobs_filter);
            InitViews();

            if (Intent.Extras != null)
            {
                searchTerm = Intent.Extras.GetString("SerachTerm");
            }
            savedAggregateJson = XamEssentialsPreference.JobsAggregateJson;

            rgJobsList.Check(listOptions.FirstOrDefault(p => p.Value == XamEssentialsPreference.SelectedJobsFilterRadioBtn).Key);
            rgJobsSortBy.Check(sortOptions.FirstOrDefault(p => p.Value == XamEssentialsPreference.SortOptionJList).Key);
            rgJobsSortOrder.Check(sortTypes.FirstOrDefault(p => p.Value == XamEssentialsPreference.SortTypeOptionJList).Key);
            swArchivedJobs.Checked = XamEssentialsPreference.ArchivedJobsSwitch;

            var orgFilter = JsonConvert.DeserializeObject<AggregateParams>(savedAggregateJson)?.Filters
                .SelectMany(p => p.Filters).FirstOrDefault(p => p.Property == "companyId.keyword");
            if (orgFilter == null)
                selectedOrganization = null;
            else if (selectedOrganization?.Name != orgFilter.Value)
                selectedOrganization = new Bucket { Name = orgFilter.Value };
            ShowOrganization();
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.cancel_icon_dark);
            toolbar.NavigationClick += (s, e) => OnBackPressed();
            rgJobsList = FindViewById<RadioGroup>(Resource.Id.rgJobsList);
            rgJobsSortBy = FindViewById<RadioGroup>(Resource.Id.rgJobsSortBy);
            rgJobsSortOrder = FindViewById<RadioGroup>(Resource.Id.rgJobsSortOrder);
            swArchivedJobs = FindViewById<Switch>(Resource.Id.swArchivedJobs);
            tvJobsOrganization = FindViewById<TextView>(Resource.Id.tvJobsOrganization);
            btnApplyJobsFilter = FindViewById<Button>(Resource.Id.btnApplyJobsFilter);

            tvJobsOrganization.Visibility = UserData.CheckTenantType() && UserData.EnabledCRM() ? ViewStates.Visible : ViewStates.Gone;
            tvJobsOrganization.Click += OrganizationOnClick;
            btnApplyJobsFilter.Click += ApplyFilterOnClick;
        }

        void ShowOrganization()
        {
            tvJobsOrganization.Text = selectedOrganization == null ? null
                : GetString(Resource.String.organisation) + " " + (string.IsNullOrEmpty(selectedOrganization.DisplayName) ? selectedOrganization.Name : selectedOrganization.DisplayName);
        }

        void OrganizationOnClick(object sender, EventArgs e)
        {
            // The picker lists the organisations of the jobs the other choices give, so those are
            // saved first (OnBackPressed puts the earlier filter back if nothing is applied).
            _jobService.ApplyFilter(searchTerm, swArchivedJobs.Checked);
            Intent intent = new Intent(this, typeof(Select_OrganizationActivity));
            intent.PutExtra("OranizationId", selectedOrganization?.Name);
            intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(selectedOrganization));
            StartActivityForResult(intent, Constants.REQUEST_CODE_0);
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == Constants.REQUEST_CODE_0 && resultCode == Result.Ok && data != null)
            {
                var organization = JsonConvert.DeserializeObject<Bucket>(data.GetStringExtra("selectedOrganization") ?? "");
                if (organization != null)
                {
                    selectedOrganization = organization;
                    ShowOrganization();
                }
            }
        }

        void ApplyFilterOnClick(object sender, EventArgs e)
        {
            XamEssentialsPreference.SelectedJobsFilterRadioBtn = listOptions[rgJobsList.CheckedRadioButtonId];
            XamEssentialsPreference.SortOptionJList = sortOptions[rgJobsSortBy.CheckedRadioButtonId];
            XamEssentialsPreference.SortTypeOptionJList = sortTypes[rgJobsSortOrder.CheckedRadioButtonId];
            XamEssentialsPreference.ArchivedJobsSwitch = swArchivedJobs.Checked;
            AggregateParams aggregateParams = _jobService.ApplyFilter(searchTerm, swArchivedJobs.Checked);
            if (selectedOrganization != null)
            {
                aggregateParams.Filters.Add(new FilterVM { Logic = "and", Filters = new List<FilterPOV_VM> { new FilterPOV_VM("companyId.keyword", "equals", selectedOrganization.Name) } });
                XamEssentialsPreference.JobsAggregateJson = JsonConvert.SerializeObject(aggregateParams);
            }

            Constants.isJobBroadcast = true;
            Intent intent = new Intent(Constants.ACTION_RECEIVER_JOBS);
            intent.PutExtra("Type", "applyFilterBtnclick");
            LocalBroadcastManager.GetInstance(this).SendBroadcast(intent);
            Finish();
        }

        public override void OnBackPressed()
        {
            if (string.IsNullOrEmpty(savedAggregateJson))
                XamEssentialsPreference.RemoveJobsAggregateJson();
            else
                XamEssentialsPreference.JobsAggregateJson = savedAggregateJson;
            base.OnBackPressed();
        }

        #region OptionMenu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.filter_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_clearAll)
            {
                rgJobsList.Check(Resource.Id.rbAllJobs);
                rgJobsSortBy.Check(Resource.Id.rbSortPostedDate);
                rgJobsSortOrder.Check(Resource.Id.rbSortDesc);
                swArchivedJobs.Checked = false;
                selectedOrganization = null;
                ShowOrganization();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        #endregion
    }
}
