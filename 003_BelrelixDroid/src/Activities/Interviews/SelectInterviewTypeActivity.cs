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
using Belrelix.Models.Common;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Interviews
{
    /// <summary>
    /// Picks an interview type. Takes the current one as InterviewTypeId (and AllTypes to offer
    /// "All", type 0, for the filter) and returns the chosen one as TextData (name) and ValueData
    /// (id).
    /// </summary>
    [Activity(Label = "Interview Type", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectInterviewTypeActivity : AppCompatActivity
    {
        private ListView lvItems;
        private LinearLayout linNoData;
        private TextView tvNoDataMessage;
        private List<LookupVM> lstInterviewTypes;
        private int interviewTypeId;
        private CancellationTokenSource cts;
        private CancellationToken ct;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_select_list);
            InitViews();
            interviewTypeId = Intent.GetIntExtra("InterviewTypeId", 0);
            cts = new CancellationTokenSource();
            ct = cts.Token;
            Task.Run(async () =>
            {
                try
                {
                    await GetInterviewTypes();
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Interview types Load cancelled " + ex.Message);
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
            tvNoDataMessage.Text = "No Interview Types";
            lvItems.ChoiceMode = ChoiceMode.Single;
            lvItems.ItemClick += InterviewTypeOnItemClick;
        }

        private async Task GetInterviewTypes()
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    List<LookupVM> response = await InterviewsService.Instance.GetInterviewCategories();
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() => LoadInterviewTypes(response ?? new List<LookupVM>()));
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

        private void LoadInterviewTypes(List<LookupVM> interviewTypes)
        {
            lstInterviewTypes = interviewTypes;
            if (Intent.GetBooleanExtra("AllTypes", false))
                lstInterviewTypes.Insert(0, new LookupVM { Text = "All", Value = "0" });
            linNoData.Visibility = lstInterviewTypes.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
            lvItems.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, lstInterviewTypes.Select(t => t.Text).ToList());
            int selected = lstInterviewTypes.FindIndex(t => t.Value == interviewTypeId.ToString());
            if (selected >= 0)
                lvItems.SetItemChecked(selected, true);
        }

        private void InterviewTypeOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            LookupVM item = lstInterviewTypes[e.Position];
            Intent data = new Intent();
            data.PutExtra("TextData", item.Text);
            data.PutExtra("ValueData", item.Value);
            SetResult(Result.Ok, data);
            Finish();
        }
    }
}
