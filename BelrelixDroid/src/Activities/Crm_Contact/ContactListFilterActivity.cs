using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Helpers;
using Belrelix.Models.Aggregates;
using Belrelix.Models.Common;
using Belrelix.Services;
using Newtonsoft.Json;
using static Belrelix.Entities.BelrelixEntity;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// The contact list's filter: contact type, sort field and order (saved as they change), and
    /// the tag and attribute filters, each opened in ContactListFilterTypeActivity. The categories
    /// come from the aggregates of the saved filter, which is built first if none is saved.
    /// </summary>
    [Activity(Label = "Filter", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactListFilterActivity : AppCompatActivity, AdapterLookups.OnItemClickListener
    {
        CrmService _crmService;
        Toolbar toolbar;
        RadioGroup rgContactType, rgSortBy, rgSortOrder;
        RadioButton rbTypeAll, rbTypePerson, rbTypeOrganization, rbSortCreatedAt, rbSortFirstName, rbSortLastName, rbSortOrganisation, rbSortAZ, rbSortZA;
        RecyclerView rvFilterCategories;
        ProgressBar progressBar;
        FloatingActionButton fabApplyFilter;
        Dictionary<string, BucketData> filterBuckets;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_contact_filter);
            _crmService = CrmService.Instance;
            InitViews();

            switch (XamEssentialsPreference.ContactListFilterRadioBtn)
            {
                case RadioBtnsText.All: rbTypeAll.Checked = true; break;
                case RadioBtnsText.Organization: rbTypeOrganization.Checked = true; break;
                default: rbTypePerson.Checked = true; break;
            }
            switch (XamEssentialsPreference.SortByContactList)
            {
                case SortOptions.SortByFName: rbSortFirstName.Checked = true; break;
                case SortOptions.SortByLName: rbSortLastName.Checked = true; break;
                case SortOptions.SortByOrgs: rbSortOrganisation.Checked = true; break;
                default: rbSortCreatedAt.Checked = true; break;
            }
            (XamEssentialsPreference.SortByAlphaContactList == SortOrder.SortOrderAsc ? rbSortAZ : rbSortZA).Checked = true;
            SetSortColors();
            ClickListeners();

            if (string.IsNullOrWhiteSpace(XamEssentialsPreference.ContactsAggregateJson))
                _crmService.ApplyFilter();
            LoadFilterCategories();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A filter type screen applied its filter: the list reloads, so this screen closes too.
            if (Constants.FilterAppliedContactList)
            {
                Constants.FilterAppliedContactList = false;
                Finish();
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Going back from a filter type screen saved its selection; the ticks are shown again.
            if (requestCode == Constants.REQUEST_CODE_0 && resultCode == Result.Ok && data?.GetBooleanExtra("CloseFilter", false) == true)
                LoadFilterCategories();
        }

        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            rgContactType = FindViewById<RadioGroup>(Resource.Id.rgContactType);
            rgSortBy = FindViewById<RadioGroup>(Resource.Id.rgSortBy);
            rgSortOrder = FindViewById<RadioGroup>(Resource.Id.rgSortOrder);
            rbTypeAll = FindViewById<RadioButton>(Resource.Id.rbTypeAll);
            rbTypePerson = FindViewById<RadioButton>(Resource.Id.rbTypePerson);
            rbTypeOrganization = FindViewById<RadioButton>(Resource.Id.rbTypeOrganization);
            rbSortCreatedAt = FindViewById<RadioButton>(Resource.Id.rbSortCreatedAt);
            rbSortFirstName = FindViewById<RadioButton>(Resource.Id.rbSortFirstName);
            rbSortLastName = FindViewById<RadioButton>(Resource.Id.rbSortLastName);
            rbSortOrganisation = FindViewById<RadioButton>(Resource.Id.rbSortOrganisation);
            rbSortAZ = FindViewById<RadioButton>(Resource.Id.rbSortAZ);
            rbSortZA = FindViewById<RadioButton>(Resource.Id.rbSortZA);
            rvFilterCategories = FindViewById<RecyclerView>(Resource.Id.rvFilterCategories);
            rvFilterCategories.SetLayoutManager(new LinearLayoutManager(this));
            rvFilterCategories.AddItemDecoration(new BelrelixAndroid.AndroidHelpers.DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.divider)));
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            fabApplyFilter = FindViewById<FloatingActionButton>(Resource.Id.fabApplyFilter);
            FontIcons.SetFabImageDrawable(this, fabApplyFilter, Resource.String.ic_right_24dp, Resource.Color.black, IconSizes.ICON_24);
        }

        private void ClickListeners()
        {
            rgContactType.CheckedChange += (o, e) =>
            {
                XamEssentialsPreference.ContactListFilterRadioBtn = e.CheckedId == Resource.Id.rbTypeAll ? RadioBtnsText.All
                    : e.CheckedId == Resource.Id.rbTypeOrganization ? RadioBtnsText.Organization : RadioBtnsText.Person;
                // The saved filter and its counts are for one contact type, so it is built again,
                // which drops the tag and attribute picks.
                _crmService.ApplyFilter();
                LoadFilterCategories();
            };
            rgSortBy.CheckedChange += (o, e) =>
            {
                XamEssentialsPreference.SortByContactList = e.CheckedId == Resource.Id.rbSortFirstName ? SortOptions.SortByFName
                    : e.CheckedId == Resource.Id.rbSortLastName ? SortOptions.SortByLName
                    : e.CheckedId == Resource.Id.rbSortOrganisation ? SortOptions.SortByOrgs : SortOptions.SortByCreatedAt;
                SetSortColors();
            };
            rgSortOrder.CheckedChange += (o, e) =>
            {
                XamEssentialsPreference.SortByAlphaContactList = e.CheckedId == Resource.Id.rbSortAZ ? SortOrder.SortOrderAsc : SortOrder.SortOrderDesc;
                SetSortColors();
            };
            fabApplyFilter.Click += (o, e) =>
            {
                Constants.ReloadContactList = true;
                Finish();
            };
        }

        private void SetSortColors()
        {
            AppHelper.SetContactListRadioBtnSortBy(this, rbSortCreatedAt, rbSortFirstName, rbSortLastName, rbSortOrganisation);
            AppHelper.SortByAlpha(this, XamEssentialsPreference.SortByAlphaContactList, rbSortAZ, rbSortZA);
        }

        /// <summary>
        /// One row for the tags and one for each attribute that has values; a tick marks the ones
        /// the saved filter already uses.
        /// </summary>
        private async void LoadFilterCategories()
        {
            if (!Connectivity.IsHostReachable())
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            progressBar.Visibility = ViewStates.Visible;
            try
            {
                var aggregateFilter = JsonConvert.DeserializeObject<AggregateFilter>(XamEssentialsPreference.ContactsAggregateJson);
                filterBuckets = await _crmService.GetAggregates(aggregateFilter);
                var categories = new List<LookupVM>();
                foreach (var buckets in filterBuckets.Where(b => b.Value?.Bucket?.Count > 0))
                {
                    bool isTags = buckets.Key == ContactListFilterKey.Tags;
                    categories.Add(new LookupVM(isTags ? Filter_Categories.Tags : buckets.Value.Bucket[0].Name, buckets.Key)
                    {
                        isChecked = aggregateFilter.Filters.Any(f => f.Filters.Any(p => isTags ? p.Property == FilterProperty.Tag : p.Property == FilterProperty.AttributeType && p.Value == buckets.Key))
                    });
                }
                var adapter = new AdapterLookups(this, categories);
                rvFilterCategories.SetAdapter(adapter);
                adapter.SetItemClickListner(this);
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
            progressBar.Visibility = ViewStates.Gone;
        }

        public void OnItemClick(View v, LookupVM item)
        {
            var intent = new Intent(this, typeof(ContactListFilterTypeActivity));
            intent.PutExtra("BucketData", JsonConvert.SerializeObject(filterBuckets[item.Value]));
            StartActivityForResult(intent, Constants.REQUEST_CODE_0);
        }
    }
}
