/*
 * Lets the user pick one phone from a list passed in as JSON and returns it to the calling
 * activity. OnCreate reads the PhoneList extra, and LoadPhone binds it to the recycler view or
 * shows the no-data message. OnItemClick sets an Ok result carrying the formatted phone and
 * finishes the activity.
 */
using Android.App;
using Android.Support.V7.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Crm_Contact;
using Android.Content;
using Android.Content.PM;
using Belrelix.Models;
using System.Collections.Generic;
using BelrelixAndroid.AndroidHelpers;
using Android.Support.V4.Content;
using System;
using Android.Support.V7.Widget;
using Newtonsoft.Json;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// The activity is portrait-only, orientation and screen-size changes do not recreate it, and
    /// the soft keyboard starts hidden.
    /// </summary>
    [Activity(Label = "Select Phone", Theme = "@style/AppTheme", ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = (SoftInput.AdjustPan | SoftInput.StateHidden))]
    public class SelectPhoneActivity : AppCompatActivity, AdapterPhone.OnItemClickListener
    {
        private RecyclerView rvList;
        private Android.Support.V7.Widget.Toolbar toolbar;

        private RecyclerView.LayoutManager mLayoutManager;

        private LinearLayout linNoData;
        private TextView tvNoDataMessage;

        private List<Phone> lstPhone = new List<Phone>();
        private AdapterPhone adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Recyclerview_screen);
            InitViews();
            SetRecyclerviewLayoutManager();
            lstPhone = new List<Phone>();
            // A missing or blank PhoneList extra leaves the list empty; the JSON literal null
            // deserializes to null, which LoadPhone treats as empty.
            if (Intent.Extras != null)
            {
                String stringExtra = Intent.GetStringExtra("PhoneList");
                if (!string.IsNullOrWhiteSpace(stringExtra))
                {
                    lstPhone = JsonConvert.DeserializeObject<List<Phone>>(stringExtra);
                }
            }
            LoadPhone(lstPhone);
        }

        private void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_green_18dp);

            toolbar.NavigationClick += (object o, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e) =>
            {
                this.Finish();
            };


            rvList = FindViewById<RecyclerView>(Resource.Id.rv_list);

            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);

            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);

            tvNoDataMessage.Text = "No Phone";
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);

            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.divider_rv_item)));
        }


        private void LoadPhone(List<Phone> lstPhone)
        {
            // With a null or empty list, the recycler is hidden and the No Phone text set in
            // InitViews is shown.
            if (lstPhone?.Count > 0)
            {
                rvList.Visibility = ViewStates.Visible;
                tvNoDataMessage.Visibility = ViewStates.Gone;
                adapter = new AdapterPhone(this, lstPhone);
                rvList.SetAdapter(adapter);
                adapter.SetItemClickListner(this);
            }
            else
            {
                rvList.Visibility = ViewStates.Gone;
                tvNoDataMessage.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The caller reads the Phone extra from the result. Any exception while building it is
        /// swallowed, so the activity stays open with no result set.
        /// </summary>
        public void OnItemClick(View v, Phone item)
        {
            try
            {
                if (item != null)
                {
                    Intent returnIntent = new Intent();
                    // The value is the string from StringFormatters.GetPhone, not the serialized
                    // Phone object.
                    returnIntent.PutExtra("Phone", Helpers.StringFormatters.GetPhone(item));
                    SetResult(Android.App.Result.Ok, returnIntent);
                    this.Finish();
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
