/*
 * Lets the user pick a candidate reject reason or a reschedule option and returns the choice to
 * the calling screen as JSON in the result intent. The mode depends on the launch extras: a
 * "ScheduleOptions" JSON dictionary switches to reschedule mode, and the rows are built locally
 * from it. Otherwise reject reasons for "ClosedStateId" are fetched from LookupService off the UI
 * thread and bound on the UI thread. A DateTimeBroadcastReceiver, registered while the screen is
 * active, lets a picked specific date finish the screen with the same result shape as a listed
 * schedule option.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Receivers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Candidates
{
    [Activity(Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
                ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectRejectReasonActivity : AppCompatActivity, AdapterRejectReasons.OnItemClickListener, AdapterScheduleOptions.OnItemClickListener
    {
        private RecyclerView rvList;
        private Toolbar toolbar;
        private RecyclerView.LayoutManager mLayoutManager;
        private LookupService _lookupService;
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private AdapterRejectReasons adapterReasons;
        private AdapterScheduleOptions adapterOptions;
        private string noDataMessage = string.Empty;
        private List<CandidateReasons> lstReasons;
        /// <summary>
        /// Deserialized from the "ScheduleOptions" extra; its keys are dropped when rows are built,
        /// and only each inner item's Value is shown.
        /// </summary>
        private IDictionary<string, List<LookupVM>> lstScheduleOptions;
        /// <summary>
        /// Read from the intent; Bundle.GetInt yields 0 when the extra is missing, and 0 skips the
        /// reason fetch.
        /// </summary>
        private int closedStateId;
        private int ReasonId;
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;
        private LocalBroadcastManager localBroadcastManager;
        DateTimeBroadcastReceiver _receiver;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.recyclerview);
            // The receiver is registered before anything else, so a date picked elsewhere can
            // finish this screen with a specific-date result. It is unregistered in OnPause and
            // registered again in OnResume.
            _receiver = new DateTimeBroadcastReceiver(this);
            localBroadcastManager = LocalBroadcastManager.GetInstance(this);
            IntentFilter intentFilter = new IntentFilter(Constants.ACTION_DATE_TIME_RECEIVER);
            localBroadcastManager.RegisterReceiver(_receiver, intentFilter);
            // Extras are parsed before InitViews runs, because InitViews uses lstScheduleOptions
            // to choose the no-data message.
            if (Intent.Extras != null)
            {
                closedStateId = Intent.Extras.GetInt("ClosedStateId");
                ReasonId = Intent.Extras.GetInt("ReasonId");

                var strOptions = Intent.Extras.GetString("ScheduleOptions");
                if (strOptions != null)
                {
                    lstScheduleOptions = JsonConvert.DeserializeObject<IDictionary<string, List<LookupVM>>>(strOptions);
                }
            }
            InitViews();
            SetIcons();
            _lookupService = LookupService.Instance;
            lstReasons = new List<CandidateReasons>();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            // A non-null options dictionary selects reschedule mode, which needs no network. Null
            // selects reject-reason mode, which loads asynchronously.
            if (lstScheduleOptions != null)
            {
                LoadScheduleOptions(lstScheduleOptions);
                SetOptionsRecyclerviewLayoutManager();
                SetTitle(Resource.String.re_schedule);
            }
            else
            {
                
                SetTitle(Resource.String.reject_reasons);
                SetRecyclerviewLayoutManager();
                // The fetch runs on a worker thread. GetCandidatorReasons handles its own failures
                // with toasts, so these handlers only log what escapes it.
                Task.Run(async () =>
                {
                    try
                    {
                        if (closedStateId > 0)
                            await GetCandidatorReasons(closedStateId, ct);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Reject reasons Load cancelled " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
        }

        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);
            toolbar.NavigationClick += (o, e) =>
            {
                Finish();
            };

            rvList = FindViewById<RecyclerView>(Resource.Id.recyclerview);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.txtnodataMessage);
            if (lstScheduleOptions != null)
            {tvNoDataMessage.Text = "No Schedule Options";}
                       
            else{tvNoDataMessage.Text = "No Reject Reasons";}
        }

        private void SetIcons()
        {
            
        }

        /// <summary>
        /// Each call adds another divider decoration, so OnCreate calls exactly one of the two
        /// setup methods.
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.LineDivider)));
        }

        private void SetOptionsRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.LineDivider)));
        }

        /// <summary>
        /// Checks reachability first and shows a connection toast when the host can't be reached.
        /// On success the items are appended to lstReasons, and the adapter is built on the UI
        /// thread because views can't be touched from the worker.
        /// </summary>
        private async Task GetCandidatorReasons(int stageType, CancellationToken ct)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var reason = await _lookupService.GetCandidaterReasons(stageType);
                    ct.ThrowIfCancellationRequested();
                    if (reason != null)
                    {
                        lstReasons.AddRange(reason);
                        RunOnUiThread(() =>
                        {
                            LoadRejectReasons(lstReasons);
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        // An exception whose message equals STATUS_CODE_429 logs the user out. Any
                        // other failure shows the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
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

        private void LoadRejectReasons(List<CandidateReasons> lstReasons)
        {
            // The null-conditional makes both a null and an empty list fall through to the no-data
            // panel.
            if (lstReasons?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;
                // ReasonId from the intent is handed to the adapter along with the list.
                adapterReasons = new AdapterRejectReasons(this, lstReasons, ReasonId);
                rvList.SetAdapter(adapterReasons);
                adapterReasons.setItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        private void LoadScheduleOptions(IDictionary<string, List<LookupVM>> lstScheduleOption)
        {
            if (lstScheduleOption != null && lstScheduleOption.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;
                var lstOptions = new List<LookupVM>();
                // Flattens every inner list into one row list, copying only Value into Text. For
                // example, {"a":[{Value:"Tomorrow"}],"b":[{Value:"Later"},{Value:"Next week"}]}
                // gives three rows, and each row's Value is left unset.
                foreach (var item in lstScheduleOption)
                {
                    foreach (var subitem in item.Value)
                    {
                        var vm = new LookupVM();
                        vm.Text = subitem.Value;
                        lstOptions.Add(vm);
                    }
                }

                adapterOptions = new AdapterScheduleOptions(this, lstOptions);
                rvList.SetAdapter(adapterOptions);
                adapterOptions.setItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        public void onItemClick(View v, CandidateReasons item)
        {
            // Taps that arrive while the list is still scrolling or settling are ignored, so the
            // screen stays open.
            if (rvList.ScrollState == RecyclerView.ScrollStateIdle)
            {
                Intent i = new Intent();
                // The whole CandidateReasons object is returned as JSON under
                // "selectedRejectReasonData".
                i.PutExtra("selectedRejectReasonData", JsonConvert.SerializeObject(item));
                SetResult(Result.Ok, i);
                Finish();
            }
        }

        /// <summary>
        /// Returns the flattened row, which carries only Text, and does not check the scroll state.
        /// </summary>
        public void onItemClick(View v, LookupVM item)
        {
            Intent i = new Intent();
            i.PutExtra("selectedScheduleOptions", JsonConvert.SerializeObject(item));
            SetResult(Result.Ok, i);
            Finish();
        }

        /// <summary>
        /// Called through the receiver when a date is broadcast. The date string becomes Text with
        /// an empty Value, sent under the same "selectedScheduleOptions" key, so the caller reads
        /// one shape for both kinds of pick.
        /// </summary>
        public void onSpecDateClick(Intent intent)
        {
            var dateTime = intent.GetStringExtra("DateTime");            
            var itemvalue=new LookupVM(){Text=dateTime,Value=""};
            // Resets the receiver's flag before the screen finishes.
            _receiver.serviceCalled = false;
            Intent i = new Intent();
            i.PutExtra("selectedScheduleOptions", JsonConvert.SerializeObject(itemvalue));
            SetResult(Result.Ok, i);
            Finish();
            
        }


        /// <summary>
        /// Registers again only when OnPause has cleared the receiver. The first OnResume after
        /// OnCreate finds it already registered and does nothing.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (_receiver == null)
            {
                _receiver = new DateTimeBroadcastReceiver(this);
                localBroadcastManager.RegisterReceiver(_receiver, new IntentFilter(Constants.ACTION_DATE_TIME_RECEIVER));
            }
        }

        /// <summary>
        /// Unregistering and nulling the receiver here keeps broadcasts from reaching a paused
        /// screen. The null is also what OnResume checks.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();            
            if (_receiver != null)
            {
                localBroadcastManager.UnregisterReceiver( _receiver);
                _receiver = null;
            }
        }


    }
}
