using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Belrelix.DTO;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Jobs;
using Belrelix.Droid.Utility;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Creates a job from its title and, for CRM tenants, the organisation picked in
    /// SelectOrganizationActivity. The job list reloads when this screen closes after a save.
    /// </summary>
    [Activity(Label = "Create job", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreateJobActivity : AppCompatActivity
    {
        Toolbar toolbar;
        ProgressBar progressBar;
        EditText etJobTitle;
        TextView tvJobOrganization;
        OrganizationList selectedOrganization;
        JobService _jobService;
        CancellationTokenSource cts;
        CancellationToken ct;

        public CreateJobActivity()
        {
            _jobService = JobService.Instance;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_create_job);
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.cancel_icon_dark);
            toolbar.NavigationClick += (s, e) => Finish();
            progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
            etJobTitle = FindViewById<EditText>(Resource.Id.etJobTitle);
            tvJobOrganization = FindViewById<TextView>(Resource.Id.tvJobOrganization);
            tvJobOrganization.Visibility = UserData.CheckTenantType() && UserData.EnabledCRM() ? ViewStates.Visible : ViewStates.Gone;
            tvJobOrganization.Click += (s, e) =>
            {
                Intent intent = new Intent(this, typeof(SelectOrganizationActivity));
                intent.PutExtra("OranizationId", selectedOrganization?.Id);
                intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(selectedOrganization));
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            };
            cts = new CancellationTokenSource();
            ct = cts.Token;
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (requestCode == Constants.REQUEST_CODE_0 && resultCode == Result.Ok && data != null)
            {
                // Clear all in the picker returns an organisation without an Id.
                var organization = JsonConvert.DeserializeObject<OrganizationList>(data.GetStringExtra("selectedOrganization") ?? "");
                if (organization != null)
                {
                    selectedOrganization = string.IsNullOrEmpty(organization.Id) ? null : organization;
                    tvJobOrganization.Text = selectedOrganization?.Name;
                }
            }
        }

        #region OptionMenu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.nav_menu_decorated_save, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuDecoratedSaveId)
            {
                if (string.IsNullOrWhiteSpace(etJobTitle.Text))
                {
                    MyToast.ToastShort(this, "Please enter the job title");
                }
                else
                {
                    progressBar.Visibility = ViewStates.Visible;
                    var createJobParams = new CreateJobParams { Name = etJobTitle.Text.Trim(), CompanyId = selectedOrganization?.Id };
                    Task.Run(async () =>
                    {
                        try
                        {
                            await CreateJob(createJobParams);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Create job cancelled " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                }
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        #endregion

        async Task CreateJob(CreateJobParams createJobParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CreateJobVM result = await _jobService.CreateNewJob(createJobParams);
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (result != null && result.Id > 0)
                        {
                            JobsFragment.reloadJobList = true;
                            JobsFragment.jobCreated = true;
                            MyToast.CustomToastShort(this, "Job created", Resource.Drawable.ic_tick_mark);
                            Finish();
                        }
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }
    }
}
