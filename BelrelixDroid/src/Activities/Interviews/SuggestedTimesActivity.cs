/*
 * Fetches and lists suggested interview times. OnCreate builds the views, reads a JSON string from
 * the intent extra "_suggestedTimesParams", deserializes it and starts a background task that
 * calls the social service. Results return to the UI thread through RunOnUiThread, where
 * LoadSuggestedTimes either binds a new adapter or shows the "No Suggested Times" panel. One
 * cancellation token, created in OnCreate, is shared by Task.Run and by both checks around the
 * fetch.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using Belrelix.DTO;
using Android.Widget;
using Belrelix.Droid.Adapters.Interviews;
using Android.Views;
using Belrelix.Services;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using Android.Content.PM;
using Belrelix.Models.Social;
using Belrelix.Droid.Utility;
using Android.Content;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Portrait only, and keyboard or orientation changes are declared as handled by the activity,
    /// so those do not recreate it.
    /// </summary>
    [Activity(Label = "Suggested Time", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation)]
    public class SuggestedTimesActivity : AppCompatActivity
    {
        private RecyclerView rvList;
        private Toolbar toolbar;
        private RecyclerView.LayoutManager mLayoutManager;
        private AdapterSuggestedTime adapter;
        private FloatingActionButton fabSelectInterviewer;
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;
        /// <summary>
        /// Created in OnCreate; ct holds its token and is read from the background task.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;

        private SocialService _socialService;
        /// <summary>
        /// Raw JSON from the intent; timesParams holds the deserialized form, or null when the
        /// extra is absent.
        /// </summary>
        private string suggestedTimesParams;
        SuggestedTimesParams timesParams;

        /// <summary>
        /// Takes the shared SocialService instance once, before OnCreate runs.
        /// </summary>
        public SuggestedTimesActivity()
        {
            _socialService = SocialService.Instance;
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.layout_list_with_fab);
            InitViews();
            SetIcons();

            SetRecyclerviewLayoutManager();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            // This empty default only survives when there are no extras, and then no fetch is
            // started because that branch is skipped.
            timesParams = new SuggestedTimesParams();
            if (this.Intent.Extras != null)
            {
                suggestedTimesParams = this.Intent.Extras.GetString("_suggestedTimesParams");
                // A missing key gives a null string, so timesParams becomes null and no fetch is
                // started.
                timesParams = suggestedTimesParams != null ? JsonConvert.DeserializeObject<SuggestedTimesParams>(suggestedTimesParams) : null;
                
                if (timesParams != null)
                {
                    // Runs the network work off the UI thread; passing ct means a token cancelled
                    // before start prevents the task from running.
                    Task.Run(async () =>
                    {
                        try
                        {
                            await GetSuggestedTimes(timesParams);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Suggested times load cancelled " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                }
            }
        }
        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Mipmap.ic_arrow_back_green_24);
            toolbar.NavigationClick += delegate
            {
                Finish();
            };

            rvList = FindViewById<RecyclerView>(Resource.Id.rvList);
            fabSelectInterviewer = FindViewById<FloatingActionButton>(Resource.Id.fabApprove);
            // The later assignment sets Gone, so the button ends hidden.
            fabSelectInterviewer.Visibility = ViewStates.Visible;
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);
            tvNoDataMessage.Text = "No Suggested Times";
            fabSelectInterviewer.Visibility = ViewStates.Gone;
        }
        
        private void SetIcons()
        {
            // Puts an icon above the empty-list message.
            FontIcons.SetDrawableTopIcon(this, tvNoDataMessage, Resource.String.fa_handshake_o, Resource.Color.grey_darkest, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvList.SetLayoutManager(mLayoutManager);
            // Draws the divider drawable between rows.
            rvList.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.divider)));
        }

        async Task GetSuggestedTimes(SuggestedTimesParams suggestedTimes)
        {
            // When the host is unreachable, no request is made and only a connection toast
            // appears.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checking before and after the await keeps a cancelled load from ever
                    // reaching the list.
                    ct.ThrowIfCancellationRequested();
                    List<SuggestedTimesVM> data = await _socialService.GetSuggestedTimes(suggestedTimes);
                    ct.ThrowIfCancellationRequested();
                    // A null result changes nothing on screen: neither the list nor the empty
                    // panel is toggled.
                    if (data != null)
                    {
                        List<SuggestedTimesVM> SuggestedTimesList = data;
                        RunOnUiThread(() =>
                        {
                            LoadSuggestedTimes(SuggestedTimesList);
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Every failure lands here, including cancellation from the ct checks. If the
                    // message equals STATUS_CODE_429 the user is logged out; any other message
                    // shows the timeout toast.
                    RunOnUiThread(() =>
                    {
                        if(ex.Message.Equals(Constants.STATUS_CODE_429)){
                            UserLogout.Logout(this);
                        }else{
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                    
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        private void LoadSuggestedTimes(List<SuggestedTimesVM> suggestedTimesList)
        {
            // Null or empty both take the else branch; for example, zero items shows the no-data
            // panel and hides the list.
            if (suggestedTimesList?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;
                // A fresh adapter is built on every load rather than updating an existing one.
                adapter = new AdapterSuggestedTime(this, suggestedTimesList);
                rvList.SetAdapter(adapter);
                adapter.NotifyDataSetChanged();
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

    }
}
