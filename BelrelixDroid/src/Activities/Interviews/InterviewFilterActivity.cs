using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Widget;
using Belrelix.Helpers;
using Belrelix.Utility;
using static Belrelix.Entities.BelrelixEntity;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// The interview list's filter: which interviews (active, closed, all of one day), their type,
    /// archived ones, and the sort. Applying stores them in the preferences InterviewFragment reads
    /// and asks it to reload on resume.
    /// </summary>
    [Activity(Label = "Filter", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InterviewFilterActivity : AppCompatActivity
    {
        private TextView tvInterviewType;
        private Switch swArchived;
        private string interviewTypeId;
        private Dictionary<int, string> lists, sorts, sortTypes;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_interview_filter);
            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();

            lists = new Dictionary<int, string> { { Resource.Id.rbActive, "Active" }, { Resource.Id.rbClosed, "Closed" }, { Resource.Id.rbAll, "All" } };
            sorts = new Dictionary<int, string> { { Resource.Id.rbSortDate, SortOptions.SortDate }, { Resource.Id.rbSortVenue, SortOptions.SortVenue } };
            sortTypes = new Dictionary<int, string> { { Resource.Id.rbAscending, SortOptionsType.SortType_Asc }, { Resource.Id.rbDescending, SortOptionsType.SortType_Desc } };
            CheckOption(lists, XamEssentialsPreference.InterviewFilterRadioBtn);
            CheckOption(sorts, XamEssentialsPreference.SortOptionIList);
            CheckOption(sortTypes, XamEssentialsPreference.SortTypeOptionIList);

            swArchived = FindViewById<Switch>(Resource.Id.swArchived);
            swArchived.Checked = XamEssentialsPreference.ArchivedInterviewSwitch;

            interviewTypeId = XamEssentialsPreference.InterviewTypeId;
            tvInterviewType = FindViewById<TextView>(Resource.Id.tvInterviewType);
            tvInterviewType.Text = InterviewTypeName(interviewTypeId);
            tvInterviewType.Click += (o, e) =>
            {
                var intent = new Intent(this, typeof(SelectInterviewTypeActivity));
                intent.PutExtra("InterviewTypeId", Convert.ToInt32(string.IsNullOrEmpty(interviewTypeId) ? "0" : interviewTypeId));
                intent.PutExtra("AllTypes", true);
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            };
            FindViewById<FloatingActionButton>(Resource.Id.fabApplyFilter).Click += ApplyFilterOnClick;
        }

        private void CheckOption(Dictionary<int, string> options, string value)
        {
            int id = options.FirstOrDefault(o => o.Value == value).Key;
            if (id != 0)
                FindViewById<RadioButton>(id).Checked = true;
        }

        private string Checked(Dictionary<int, string> options, int radioGroupId, string current)
        {
            return options.TryGetValue(FindViewById<RadioGroup>(radioGroupId).CheckedRadioButtonId, out string value) ? value : current;
        }

        private static string InterviewTypeName(string typeId)
        {
            var types = LookupsData.InterviewTypes != null && LookupsData.InterviewTypes.ContainsKey("create") ? LookupsData.InterviewTypes["create"] : null;
            return types?.FirstOrDefault(t => t.Value == typeId)?.Text ?? "All";
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == Constants.REQUEST_CODE_0 && resultCode == Result.Ok && data != null)
            {
                interviewTypeId = data.GetStringExtra("ValueData");
                tvInterviewType.Text = data.GetStringExtra("TextData");
            }
        }

        private void ApplyFilterOnClick(object sender, EventArgs e)
        {
            XamEssentialsPreference.InterviewFilterRadioBtn = Checked(lists, Resource.Id.rgInterviewList, XamEssentialsPreference.InterviewFilterRadioBtn);
            XamEssentialsPreference.SortOptionIList = Checked(sorts, Resource.Id.rgSortBy, XamEssentialsPreference.SortOptionIList);
            XamEssentialsPreference.SortTypeOptionIList = Checked(sortTypes, Resource.Id.rgSortType, XamEssentialsPreference.SortTypeOptionIList);
            XamEssentialsPreference.ArchivedInterviewSwitch = swArchived.Checked;
            XamEssentialsPreference.InterviewTypeId = string.IsNullOrEmpty(interviewTypeId) ? "0" : interviewTypeId;
            Constants.ReloadInterviewList = true;
            Finish();
        }
    }
}
