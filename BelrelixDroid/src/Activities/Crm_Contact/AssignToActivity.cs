using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Common;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Lists the users a task can be assigned to, ticking the one in "AssignToId", and returns the
    /// pick as TextData (name) and ValueData (user id).
    /// </summary>
    [Activity(Label = "Assign To", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AssignToActivity : AppCompatActivity, AdapterLookups.OnItemClickListener
    {
        Toolbar toolbar;
        RecyclerView rvList;
        LinearLayout linNoData;
        TextView tvNoDataMessage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.recyclerview);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) => Finish();
            rvList = FindViewById<RecyclerView>(Resource.Id.recyclerview);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.txtnodataMessage);
            tvNoDataMessage.Text = "No Data";
            rvList.SetLayoutManager(new LinearLayoutManager(this));
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.divider)));
            LoadLookups();
        }

        protected virtual async void LoadLookups()
        {
            if (!Connectivity.IsHostReachable())
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                return;
            }
            try
            {
                string assignToId = Intent.GetIntExtra("AssignToId", 0).ToString();
                var managers = await LookupService.Instance.GetManagers();
                LoadList(managers?.Select(m => new LookupVM(m.Text, m.Value) { isChecked = m.Value == assignToId }).ToList());
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    UserLogout.Logout(this);
                else
                    MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
            }
        }

        protected void LoadList(List<LookupVM> lstLookups)
        {
            if (lstLookups?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;
                var adapter = new AdapterLookups(this, lstLookups);
                rvList.SetAdapter(adapter);
                adapter.SetItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        public void OnItemClick(View v, LookupVM item)
        {
            var intent = new Intent();
            intent.PutExtra("TextData", item.Text);
            intent.PutExtra("ValueData", item.Value);
            SetResult(Result.Ok, intent);
            Finish();
        }
    }
}
