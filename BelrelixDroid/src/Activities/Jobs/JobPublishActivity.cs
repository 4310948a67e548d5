/*
 * Shows the job boards a job can be posted to and lets the user publish it to, or withdraw it
 * from, the eligible boards in one step. On creation it reads the job id and a published flag from
 * the launching intent and picks which bulk button to show. It then loads the job's existing
 * publishes on a background task and builds one list of web, free and premium rows for the
 * adapter. The bulk buttons check the job permission, filter the adapter's selection and send one
 * request to the job service, then apply the UI changes back on the UI thread. One cancellation
 * token guards both the load and the bulk requests, and static fields pass the outcome on to other
 * screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Jobs;
using Belrelix.Droid.Utility;
using static Belrelix.Entities.BelrelixEntity;
using Belrelix.Models.Jobs;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Portrait only and single instance. Orientation and screen size changes are declared as
    /// handled, so Android does not recreate the activity for them and the loaded list and running
    /// tasks are kept.
    /// </summary>
    [Activity(Label = "Job boards", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleInstance)]
    public class JobPublishActivity : AppCompatActivity
    {
        Toolbar toolbar;
        RecyclerView rvPortal;
        RecyclerView.LayoutManager mLayoutManager;
        /// <summary>
        /// These are static, so they hold the buttons of the most recently created instance. The
        /// handlers below toggle their visibility so only the action that fits the job's current
        /// state is shown.
        /// </summary>
        public static Button btnUnPublishAll, btnCancel, btnPublishAll;
        AdapterJobPortal adapterJobPortal;
        /// <summary>
        /// Starts as an empty dictionary, but OnCreate replaces it with the shared lookup, which
        /// may be null. LoadJobPortalList treats null and empty the same way.
        /// </summary>
        IDictionary<string, List<JobPortalListVM>> jobPortalList;
        List<JobPortalListVM> freePortalList;
        List<JobPortalListVM> webPortalList;
        List<JobPortalListVM> paidPortalList;
        /// <summary>
        /// The flat list bound to the adapter: web rows first, then the free header and its rows,
        /// then the premium header and its rows.
        /// </summary>
        List<JobPortalListVM> allPortalList;
        /// <summary>
        /// Read from the intent. It stays 0 when the activity is started without extras.
        /// </summary>
        int jobId;
        bool portalPublished;
        JobService _jobService;
        List<Publish> lstJobPublishes;
        /// <summary>
        /// Created in OnCreate. Its token is passed to each Task.Run here and checked around each
        /// service call, so a cancelled source stops work either before a request or right after it
        /// returns.
        /// </summary>
        CancellationTokenSource cts = null;
        CancellationToken ct;
        /// <summary>
        /// Set to 1 after a publish (bulk or on one board) and 2 after a bulk unpublish. It stays 0
        /// if neither has happened since the process started.
        /// </summary>
        public static int jobsPublishUnpublishOnPortals;
        LinearLayout linNoData, linBtns;
        TextView tvNoDataMessage;
        public JobPublishActivity()
        {
            _jobService = JobService.Instance;
            lstJobPublishes = new List<Publish>();
            jobPortalList = new Dictionary<string, List<JobPortalListVM>>();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.JobPublishLayout);
            InitViews();
            ClickListners();

            // Without extras the job id stays 0 and both bulk buttons keep the visibility set in
            // the layout.
            if (Intent.Extras != null)
            {
                jobId = Intent.Extras.GetInt("JobId");
                portalPublished = Intent.Extras.GetBoolean("published");
                if (portalPublished)
                {
                    btnPublishAll.Visibility = Android.Views.ViewStates.Gone;
                    btnUnPublishAll.Visibility = Android.Views.ViewStates.Visible;
                }
                else
                {
                    btnPublishAll.Visibility = Android.Views.ViewStates.Visible;
                    btnUnPublishAll.Visibility = Android.Views.ViewStates.Gone;
                }
            }

            cts = new CancellationTokenSource();
            ct = cts.Token;
            mLayoutManager = new LinearLayoutManager(this);
            rvPortal.SetLayoutManager(mLayoutManager);
            // The board list comes from cached lookups. Only the job's existing publishes are
            // fetched below.
            jobPortalList = Belrelix.Utility.LookupsData.Portals;
            // Loading runs off the UI thread. Cancellation and other errors that escape are only
            // logged, because GetJob_Publishes already reports its own failures to the user.
            Task.Run(async () =>
            {
                try
                {
                    await GetJob_Publishes(jobId);
                }
                catch (OperationCanceledException e)
                {
                    MyLog.LogError("Job portal list Load cancelled " + e.Message);
                }
                catch (Exception err)
                {
                    MyLog.LogError(err.Message);
                }
            }, ct);
        }

        void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_back);
            // The toolbar back arrow closes the screen, the same as Cancel.
            toolbar.NavigationClick += (sender, e) => Finish();
            rvPortal = FindViewById<RecyclerView>(Resource.Id.rvPortal);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);
            btnUnPublishAll = FindViewById<Button>(Resource.Id.btnUnPublishAll);
            btnPublishAll = FindViewById<Button>(Resource.Id.btnPublishAll);
            linBtns = FindViewById<LinearLayout>(Resource.Id.linBtns);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);
            tvNoDataMessage.Text = "No Job Portals";
        }

        void ClickListners()
        {
            btnCancel.Click += BtnCancelClick;
            btnUnPublishAll.Click += BtnUnPublishAllClick;
            btnPublishAll.Click += BtnPublishAllClick;
        }

        /// <summary>
        /// Skips the request and shows a connection toast when the host is not reachable; otherwise
        /// it fetches the publishes and binds the list on the UI thread. Any failure is caught here
        /// and turned into a toast, or into a logout, so the caller's catch blocks see nothing.
        /// That includes the cancellation thrown by the checks below.
        /// </summary>
        private async Task GetJob_Publishes(int jobId)
        {


            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    lstJobPublishes = await _jobService.GetJobPublishes(jobId);
                    ct.ThrowIfCancellationRequested();
                    RunOnUiThread(() =>
                    {
                        LoadJobPortalList(jobPortalList, lstJobPublishes);
                    });
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        // The check compares message text, not a status code. Only an exception
                        // whose message is exactly this constant logs the user out; every other
                        // failure shows the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                            return;

                        }
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        return;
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
        /// <summary>
        /// Builds the adapter rows from the category dictionary. Keys other than web, free and paid
        /// are ignored, and a missing category adds no rows. For example, 2 web, 3 free and 1 paid
        /// board give 2 + (1 + 3) + (1 + 1) = 8 rows, since web rows get no header. A null or empty
        /// dictionary shows the no-data panel and hides the buttons instead.
        /// </summary>
        private void LoadJobPortalList(IDictionary<string, List<JobPortalListVM>> jobPortalList, List<Publish> lstJobPublishes)
        {
            if (jobPortalList != null && jobPortalList.Count > 0)
            {
                rvPortal.Visibility = Android.Views.ViewStates.Visible;
                linNoData.Visibility = Android.Views.ViewStates.Gone;
                linBtns.Visibility = Android.Views.ViewStates.Visible;
                freePortalList = new List<JobPortalListVM>();
                webPortalList = new List<JobPortalListVM>();
                paidPortalList = new List<JobPortalListVM>();

                foreach (var item in jobPortalList)
                {
                    switch (item.Key)
                    {
                        case "web":
                            // The web list is the lookup's own list, not a copy, and it is shown
                            // without a header row.
                            webPortalList = item.Value;
                            break;

                        case "free":
                            JobPortalListVM free = new JobPortalListVM();
                            // Header rows are marked TYPE_HEADER, and both bulk filters exclude
                            // that type.
                            free.layoutType = Constants.TYPE_HEADER;
                            free.Title = "Free job boards";
                            freePortalList.Add(free);
                            freePortalList.AddRange(item.Value);
                            break;

                        case "paid":
                            JobPortalListVM paid = new JobPortalListVM();
                            paid.layoutType = Constants.TYPE_HEADER;
                            paid.Title = "Premium job boards";
                            paidPortalList.Add(paid);
                            paidPortalList.AddRange(item.Value);
                            break;
                    }
                }


                allPortalList = webPortalList.Concat(freePortalList).Concat(paidPortalList).ToList();
                // The adapter gets the job id and the existing publishes along with the rows. It
                // is rebuilt each time the list loads.
                adapterJobPortal = new AdapterJobPortal(this, jobId, allPortalList, lstJobPublishes);
                rvPortal.SetAdapter(adapterJobPortal);
            }
            else
            {
                rvPortal.Visibility = Android.Views.ViewStates.Gone;
                linNoData.Visibility = Android.Views.ViewStates.Visible;
                linBtns.Visibility = Android.Views.ViewStates.Gone;
            }

        }

        void BtnPublishAllClick(object sender, EventArgs e)
        {

            // Permission is checked per job. Without it a dialog is shown and no selection is
            // read.
            if (Belrelix.Utility.PermissionServiceJob.CanPublishUnpublish(jobId))
            {
                // adapterJobPortal stays null until the list has loaded, so a click before then,
                // or after a failed load, does nothing.
                List<JobPortalListVM> _lstSelectedItems = adapterJobPortal?.GetSelectedItems();
                if (_lstSelectedItems?.Count > 0)
                {
                    // Only active board rows outside the paid category qualify. Headers and
                    // premium boards are left out even if they are selected.
                    List<JobPortalListVM> _jobPortalVMList = _lstSelectedItems.Where(p => p.Type != "paid" && p.layoutType == Constants.TYPE_ITEM
                     && p.IsActive == true).ToList();
                    if (_jobPortalVMList?.Count > 0)
                    {
                        // The qualifying view models are flagged in place before the request. The
                        // request itself carries only the job id and a null board id.
                        foreach (var _jobPortalVM in _jobPortalVMList)
                        {
                            _jobPortalVM.isSelected = true;
                        }

                        // When nothing qualifies, no request is sent and no message is shown.
                        Task.Run(async () =>
                        {
                            try
                            {
                                await Publish_UnpublishPortal(jobId, true, null);
                            }
                            catch (OperationCanceledException e)
                            {
                                MyLog.LogError("publish all portalLoad cancelled " + e.Message);
                            }
                            catch (Exception err)
                            {
                                MyLog.LogError(err.Message);
                            }
                        }, ct);
                    }

                }
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.permission));
            }




        }
        void BtnUnPublishAllClick(object sender, EventArgs e)
        {
            if (Belrelix.Utility.PermissionServiceJob.CanPublishUnpublish(jobId))
            {
                List<JobPortalListVM> _lstSelectedItems = adapterJobPortal?.GetSelectedItems();
                // This handler filters the adapter's selected items, treating a null selection as
                // empty like the publish handler. Only active, non-paid board rows are cleared.
                List<JobPortalListVM> _jobPortalVMList = _lstSelectedItems?.Where(p => p.Type != "paid" && p.layoutType == Constants.TYPE_ITEM && p.IsActive == true).ToList();
                // Uses the same filter as publishing, but clears the flags instead. No request is
                // sent when the filtered list is empty or the selection was null.
                if (_jobPortalVMList?.Count > 0)
                {
                    foreach (var _jobPortalVM in _jobPortalVMList)
                    {
                        _jobPortalVM.isSelected = false;
                    }
                    Task.Run(async () =>
                    {
                        try
                        {
                            await Publish_UnpublishPortal(jobId, false, null);
                        }
                        catch (OperationCanceledException e)
                        {
                            MyLog.LogError("unpublish all portal Load cancelled " + e.Message);
                        }
                        catch (Exception err)
                        {
                            MyLog.LogError(err.Message);
                        }
                    }, ct);
                }
            }
            else
            {
                DialogUserRights.DialogPermissionCustomAlert(this, GetString(Resource.String.permission));
            }
        }
        void BtnCancelClick(object sender, EventArgs e)
        {
            Finish();
        }
        /// <summary>
        /// Sends one bulk request for the job: _checked true publishes and false unpublishes, and
        /// portalId is passed through unchanged (both bulk buttons pass null). Cancellation is
        /// checked before the call and again after it, so a result that arrives after cancellation
        /// leaves the screen as it was. Exceptions propagate to the calling Task.Run, which only
        /// logs them, so a failed request shows the user nothing.
        /// </summary>
        private async Task Publish_UnpublishPortal(int jobId, bool _checked, int? portalId)
        {


            if (_checked)
            {
                ct.ThrowIfCancellationRequested();
                await _jobService.Publish_UnpublishPortal(jobId, Entities.BelrelixEntity.JobPublish.PUBLISH, portalId);
                ct.ThrowIfCancellationRequested();
                // The UI changes go through RunOnUiThread because this method continues on a pool
                // thread after the await.
                this.RunOnUiThread(() =>
                {
                    IntercomHelpers.LogEvent("published-job");
                    // The adapter updates its row state, then the whole list is redrawn. The
                    // buttons then swap so that only Unpublish all remains.
                    adapterJobPortal.publishAllButtonClicked();
                    adapterJobPortal.NotifyDataSetChanged();
                    btnPublishAll.Visibility = Android.Views.ViewStates.Gone;
                    btnUnPublishAll.Visibility = Android.Views.ViewStates.Visible;
                    // Tells the jobs list screen to reload and records the publish outcome for
                    // other screens to read.
                    JobsFragment.reloadJobList = true;
                    jobsPublishUnpublishOnPortals = 1;
                    MyToast.CustomToastShort(this, "Job published on all job boards", Resource.Drawable.ic_tick_mark);
                });
            }
            else
            {
                ct.ThrowIfCancellationRequested();
                await _jobService.Publish_UnpublishPortal(jobId, Entities.BelrelixEntity.JobPublish.UNPUBLISH, portalId);
                ct.ThrowIfCancellationRequested();
                this.RunOnUiThread(() =>
                {
                    // Mirrors the publish branch: the rows are updated and redrawn, Publish all is
                    // shown again, and the outcome is recorded as 2.
                    adapterJobPortal.unpublishAllButtonClicked();
                    adapterJobPortal.NotifyDataSetChanged();
                    btnPublishAll.Visibility = Android.Views.ViewStates.Visible;
                    btnUnPublishAll.Visibility = Android.Views.ViewStates.Gone;
                    JobsFragment.reloadJobList = true;
                    jobsPublishUnpublishOnPortals = 2;
                    MyToast.CustomToastShort(this, "Job unpublished from all job boards", Resource.Drawable.ic_tick_mark);
                });
            }



        }



    }

}
