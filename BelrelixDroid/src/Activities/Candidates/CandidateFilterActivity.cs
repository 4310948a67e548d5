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
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Utility;
using Newtonsoft.Json;
using AToolbar = Android.Support.V7.Widget.Toolbar;
using AFloatingActionButton = Android.Support.Design.Widget.FloatingActionButton;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// Filters the candidate list: archived, active/closed list, sort order and jobs (through
    /// FilterJobActivity). Apply saves the choices in XamEssentialsPreference and tells the list to
    /// reload through the same local broadcast as the job sub-filter.
    /// </summary>
    [Activity(Label = "Filter", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait,
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CandidateFilterActivity : AppCompatActivity
    {
        const string JOB_PROPERTY = "jobApplications.jobId";
        static readonly Dictionary<int, string> Lists = new Dictionary<int, string>
        {
            { Resource.Id.rbActive, "Active" }, { Resource.Id.rbClosed, "Closed" }, { Resource.Id.rbAll, "All" }
        };
        static readonly Dictionary<int, string> SortFields = new Dictionary<int, string>
        {
            { Resource.Id.rbLastApplied, BelrelixEntity.SortOptions.SortLastApplied }, { Resource.Id.rbLastModified, BelrelixEntity.SortOptions.SortLastModified },
            { Resource.Id.rbFirstName, BelrelixEntity.SortOptions.SortFirstName }, { Resource.Id.rbLastName, BelrelixEntity.SortOptions.SortLastName }
        };

        Switch swArchived;
        RadioGroup rgCandidateList, rgSortBy, rgSortType;
        TextView tvJobCount;
        AggregateParams aggregateParams;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_candidate_filter);
            InitViews();
            LoadSavedFilter();
        }

        private void InitViews()
        {
            var toolbar = FindViewById<AToolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.back_ios);
            toolbar.NavigationClick += (s, e) => Finish();
            swArchived = FindViewById<Switch>(Resource.Id.swArchived);
            rgCandidateList = FindViewById<RadioGroup>(Resource.Id.rgCandidateList);
            rgSortBy = FindViewById<RadioGroup>(Resource.Id.rgSortBy);
            rgSortType = FindViewById<RadioGroup>(Resource.Id.rgSortType);
            tvJobCount = FindViewById<TextView>(Resource.Id.tvJobCount);
            var fabApplyFilter = FindViewById<AFloatingActionButton>(Resource.Id.fabApplyFilter);
            FontIcons.SetFabImageDrawable(this, fabApplyFilter, Resource.String.fa_filter, Resource.Color.White, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetDrawableRightIcon(this, tvJobCount, Resource.String.icon_arrow_right, Resource.Color.font_gray, BelrelixEntity.IconSizes.ICON_16);
            fabApplyFilter.Click += ApplyFilterClick;
            FindViewById<LinearLayout>(Resource.Id.linFilterJobs).Click += FilterJobsClick;
        }

        /// <summary>
        /// Without a saved filter the list's own defaults are rebuilt: not archived and, on the
        /// favourites tab, liked by the current user.
        /// </summary>
        private void LoadSavedFilter()
        {
            swArchived.Checked = XamEssentialsPreference.ArchivedSwitch;
            rgCandidateList.Check(Lists.FirstOrDefault(p => p.Value == XamEssentialsPreference.SelectedCandidateFilterRadioBtn).Key);
            rgSortBy.Check(SortFields.FirstOrDefault(p => p.Value == XamEssentialsPreference.SortOptionCList).Key);
            rgSortType.Check(XamEssentialsPreference.SortTypeOptionCList == BelrelixEntity.SortOptionsType.SortType_Asc ? Resource.Id.rbAsc : Resource.Id.rbDesc);

            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(XamEssentialsPreference.CandidateAggregateJson);
            if (aggregateParams == null)
            {
                aggregateParams = new AggregateParams();
                aggregateParams.Filters.Add(NewGroup("archived", "false"));
                if (XamEssentialsPreference.SelectedCandidateTab == "fav")
                    aggregateParams.Filters.Add(NewGroup("likes", UserData.GetCurrentUserId().ToString()));
            }
            ShowJobCount();
        }

        private static FilterVM NewGroup(string property, string value) => new FilterVM
        {
            Logic = "and",
            Filters = new List<FilterPOV_VM> { new FilterPOV_VM(property, "eq", value) }
        };

        private void ShowJobCount()
        {
            int count = aggregateParams.Filters.SelectMany(g => g.Filters).Count(p => p.Property == JOB_PROPERTY);
            tvJobCount.Text = count > 0 ? count + " selected" : "Any";
        }

        /// <summary>
        /// The archived group's value follows the switch; it is the first group the list sends.
        /// </summary>
        private void SaveFilter()
        {
            var archived = aggregateParams.Filters.FirstOrDefault(g => g.Filters[0].Property == "archived");
            if (archived == null)
                aggregateParams.Filters.Insert(0, archived = NewGroup("archived", "false"));
            archived.Filters[0].Value = Convert.ToString(swArchived.Checked).ToLower();
            XamEssentialsPreference.CandidateAggregateJson = JsonConvert.SerializeObject(aggregateParams);
        }

        /// <summary>
        /// The job picker reads and writes the saved filter, so the current one is saved first.
        /// </summary>
        private void FilterJobsClick(object sender, EventArgs e)
        {
            SaveFilter();
            StartActivityForResult(new Intent(this, typeof(FilterJobActivity)), Constants.REQUEST_CODE_0);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(XamEssentialsPreference.CandidateAggregateJson) ?? aggregateParams;
            ShowJobCount();
        }

        /// <summary>
        /// The job picker's own apply button has already reloaded the list and set
        /// FLAG_FINISH_ACTIVITY, so this screen closes too.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (Constants.FLAG_FINISH_ACTIVITY)
            {
                Constants.FLAG_FINISH_ACTIVITY = false;
                Finish();
            }
        }

        private void ApplyFilterClick(object sender, EventArgs e)
        {
            XamEssentialsPreference.ArchivedSwitch = swArchived.Checked;
            XamEssentialsPreference.SelectedCandidateFilterRadioBtn = Lists[rgCandidateList.CheckedRadioButtonId];
            XamEssentialsPreference.SortOptionCList = SortFields[rgSortBy.CheckedRadioButtonId];
            XamEssentialsPreference.SortTypeOptionCList = rgSortType.CheckedRadioButtonId == Resource.Id.rbAsc
                ? BelrelixEntity.SortOptionsType.SortType_Asc : BelrelixEntity.SortOptionsType.SortType_Desc;
            SaveFilter();

            Constants.isCandBroadcast = true;
            Intent refreshIntent = new Intent(Constants.ACTION_RECEIVER);
            refreshIntent.PutExtra("Type", "applyFilterBtnclick");
            LocalBroadcastManager.GetInstance(this).SendBroadcast(refreshIntent);
            Finish();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.filter_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Clear puts every control back to the list's defaults and drops the job selection; the
        /// list changes only when the filter is applied.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Resource.Id.action_clearAll)
                return base.OnOptionsItemSelected(item);
            swArchived.Checked = false;
            rgCandidateList.Check(Resource.Id.rbActive);
            rgSortBy.Check(Resource.Id.rbLastApplied);
            rgSortType.Check(Resource.Id.rbDesc);
            aggregateParams.Filters.RemoveAll(g => g.Filters.Any(p => p.Property == JOB_PROPERTY));
            ShowJobCount();
            return true;
        }
    }
}
