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
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Picks the active job an interview is for. Takes the current one as primaryJobID and returns
    /// the chosen one as selectedJobName and selectedJobId.
    /// </summary>
    [Activity(Label = "Select Job", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectActiveJobListActivity : AppCompatActivity
    {
        private ListView lvItems;
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;
        private List<ActiveJobListVM> lstJobs;
        private int primaryJobID;
        private CancellationTokenSource cts;
        private CancellationToken ct;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_select_list);
            InitViews();
            primaryJobID = Intent.GetIntExtra("primaryJobID", 0);
            cts = new CancellationTokenSource();
            ct = cts.Token;
            Task.Run(async () =>
            {
                try
                {
                    await GetActiveJobs();
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Active jobs Load cancelled " + ex.Message);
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
            lvItems = FindViewById<ListView>(Resource.Id.lvItems);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);
            tvNoDataMessage.Text = GetString(Resource.String.noJobAvailable);
            lvItems.ChoiceMode = ChoiceMode.Single;
            lvItems.ItemClick += JobOnItemClick;
        }

        private async Task GetActiveJobs()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<ActiveJobListVM> response = await JobService.Instance.GetActiveJobs();
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() => LoadJobs(response ?? new List<ActiveJobListVM>()));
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

        private void LoadJobs(List<ActiveJobListVM> jobs)
        {
            lstJobs = jobs;
            linNoData.Visibility = lstJobs.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
            lvItems.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, lstJobs.Select(j => j.JobName).ToList());
            int selected = lstJobs.FindIndex(j => j.JobId == primaryJobID);
            if (selected >= 0)
                lvItems.SetItemChecked(selected, true);
        }

        private void JobOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ActiveJobListVM item = lstJobs[e.Position];
            Intent data = new Intent();
            data.PutExtra("selectedJobName", item.JobName);
            data.PutExtra("selectedJobId", item.JobId);
            SetResult(Result.Ok, data);
            Finish();
        }
    }
}
