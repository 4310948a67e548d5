using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Interviews;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Picks an interview's interviewers: the chosen ones on top (tap a name below to add one, its
    /// remove icon to drop it). Takes SelectedInterviewersList and returns SelectedInterviwers, both
    /// JSON lists of Managers; Done with nobody chosen only shows a toast.
    /// </summary>
    [Activity(Label = "Interviewers", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectInterviewerActivity : AppCompatActivity, AdapterSelectedInterviewers.OnItemClickListener
    {
        private RecyclerView rvSelectedInterviewers;
        private ListView lvInterviewers;
        private AdapterSelectedInterviewers adapterSelectedInterviewers;
        private List<Managers> lstSelectedInterviewers;
        private List<Managers> lstManagers = new List<Managers>();
        private List<Managers> lstAvailable = new List<Managers>();
        private CancellationTokenSource cts;
        private CancellationToken ct;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_select_interviewers);
            InitViews();
            string selected = Intent.GetStringExtra("SelectedInterviewersList");
            lstSelectedInterviewers = (string.IsNullOrEmpty(selected) ? null : JsonConvert.DeserializeObject<List<Managers>>(selected)) ?? new List<Managers>();
            adapterSelectedInterviewers.AddAll(lstSelectedInterviewers);
            cts = new CancellationTokenSource();
            ct = cts.Token;
            Task.Run(async () =>
            {
                try
                {
                    await GetManagers();
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Interviewers Load cancelled " + ex.Message);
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
            rvSelectedInterviewers = FindViewById<RecyclerView>(Resource.Id.rvSelectedInterviewers);
            rvSelectedInterviewers.SetLayoutManager(new LinearLayoutManager(this));
            adapterSelectedInterviewers = new AdapterSelectedInterviewers(this);
            rvSelectedInterviewers.SetAdapter(adapterSelectedInterviewers);
            adapterSelectedInterviewers.setItemClickListner(this);
            lvInterviewers = FindViewById<ListView>(Resource.Id.lvInterviewers);
            lvInterviewers.ItemClick += InterviewerOnItemClick;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.global, menu);
            menu.FindItem(Resource.Id.mnuDone).SetTitle(Resource.String.navigation_done);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.mnuDone)
            {
                if (lstSelectedInterviewers.Count == 0)
                {
                    MyToast.CustomToastShort(this, "Please select an interviewer", Resource.Drawable.red_toast_color);
                    return true;
                }
                Intent data = new Intent();
                data.PutExtra("SelectedInterviwers", JsonConvert.SerializeObject(lstSelectedInterviewers));
                SetResult(Result.Ok, data);
                Finish();
            }
            return true;
        }

        private async Task GetManagers()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<Managers> response = await LookupService.Instance.GetManagers();
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        lstManagers = response ?? new List<Managers>();
                        LoadAvailableInterviewers();
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                            UserLogout.Logout(this);
                        else
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    });
                }
            }
            else
            {
                RunOnUiThread(() => MyToast.ToastShort(this, Constants.CONNECTION_MESG));
            }
        }

        /// <summary>
        /// Lists every user who is not chosen yet.
        /// </summary>
        private void LoadAvailableInterviewers()
        {
            lstAvailable = lstManagers.Where(m => !lstSelectedInterviewers.Any(s => s.UserId == m.UserId)).ToList();
            lvInterviewers.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, lstAvailable.Select(m => m.Text).ToList());
        }

        private void InterviewerOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Managers manager = lstAvailable[e.Position];
            lstSelectedInterviewers.Add(manager);
            adapterSelectedInterviewers.Add(manager);
            LoadAvailableInterviewers();
        }

        public void onItemClick(View v, Managers item, int position)
        {
            adapterSelectedInterviewers.Remove(item, position);
            lstSelectedInterviewers.Remove(item);
            LoadAvailableInterviewers();
        }
    }
}
