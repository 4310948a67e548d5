/*
 * Lets the user pick an organization from the companyId.keyword aggregate of the jobs search and
 * returns the chosen bucket as JSON under "selectedOrganization". The aggregate request is read as
 * JSON from XamEssentialsPreference.JobsAggregateJson, and OnCreate runs it once through
 * GetJobsAggregates, whose buckets LoadOrganization appends to an adapter created during setup.
 * Further pages come from the scroll listener's LoadMoreEvent: the request is sent again with a
 * larger Size on the aggregate at index 4, and GetJobsAggregatesNextOrgList appends only buckets
 * whose Name is not already listed. The activity keeps isLoading and isLastPage itself and copies
 * them onto the listener after each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Droid.Activities;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.DTO;
using Belrelix.DTO.Aggregates;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Aggregates;
using Belrelix.Services;
using Newtonsoft.Json;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Portrait-only and not recreated on screen size or orientation changes, so the bucket list,
    /// page size and paging flags stay in memory.
    /// </summary>
    [Activity(Label = "Select Organization",
              Theme = "@style/AppTheme",
              ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Select_OrganizationActivity : AppCompatActivity, AdapterOrg.OnItemClickListener
    {
        Toolbar toolbar;
        RecyclerView rvOrganization;
        LinearLayoutManager mLayoutManager;
        FloatingActionButton fab;
        CancellationTokenSource cts;
        CancellationToken ct;

        /// <summary>
        /// OranizationId comes from the caller and is handed to the adapter; jobsAggregateJson is
        /// the stored aggregate request text.
        /// </summary>
        string OranizationId, jobsAggregateJson;
        /// <summary>
        /// Null when the caller passed no selection.
        /// </summary>
        Bucket selectedOrganization;

        SearchView svOrg;
        TextView tvMesg;
        ImageView closeButton;
        AdapterOrg adapter;
        LinearLayout linNoData;

        /// <summary>
        /// The request object is kept and changed between pages: the Size of its aggregate at index
        /// 4 grows as more pages load.
        /// </summary>
        AggregateParams aggregateParams;
        JobService _jobService;
        /// <summary>
        /// Last response, keyed by aggregate field; only the companyId.keyword entry is read.
        /// </summary>
        Dictionary<string, BucketData> aggregates;


        /// <summary>
        /// OrganizationList holds every row shown so far and is what new pages are checked against;
        /// NextOrganizationList holds the latest page before filtering.
        /// </summary>
        List<Bucket> OrganizationList;
        List<Bucket> NextOrganizationList;
        bool HasMorePagesOrganizatn;
        /// <summary>
        /// Activity-side paging flags; the listener gets them by assignment, so each change here
        /// has to be assigned to it again.
        /// </summary>
        bool isLastPage, isLoading;
        PaginationRVOnScrollListener_v2 onScrollListener;
        /// <summary>
        /// Size used for the next page request: it starts at PAZE_SIZE_10, is replaced by the
        /// stored request's size and grows by PAZE_SIZE_10 whenever more pages exist.
        /// </summary>
        int PazeSize = Constants.PAZE_SIZE_10;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_organizations);

            // Read before InitViews and SetRecyclerviewLayoutManager, because the adapter built
            // there takes OranizationId.
            if (Intent.Extras != null)
            {
                OranizationId = Intent.Extras.GetString("OranizationId");
            }

            InitViews();
            SetIcons();

            SetRecyclerviewLayoutManager();

            cts = new CancellationTokenSource();
            ct = cts.Token;

            _jobService = JobService.Instance;
            // Needs mLayoutManager, so it can only be created after SetRecyclerviewLayoutManager.
            onScrollListener = new PaginationRVOnScrollListener_v2(mLayoutManager);
            rvOrganization.AddOnScrollListener(onScrollListener);

            // The caller's current selection, as JSON; without one JsonConvert gives null.
            string intentData = Intent.GetStringExtra("selectedOrganization") ?? "";
            Bucket entityData = JsonConvert.DeserializeObject<Bucket>(intentData);
            selectedOrganization = entityData;

            jobsAggregateJson = XamEssentialsPreference.JobsAggregateJson;
            // With no stored request JSON aggregateParams is null, so no load starts and
            // LoadMoreEvent does nothing.
            aggregateParams = JsonConvert.DeserializeObject<AggregateParams>(jobsAggregateJson);
            if (aggregateParams != null)
            {
                // The first load runs off the UI thread; failures that reach this point are only
                // logged.
                Task.Run(async () =>
                {
                    try
                    {
                        await GetJobsAggregates(aggregateParams, ct);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Job list Load cancelled " + ex.Message);
                    }
                    catch (Exception e)
                    {
                        MyLog.LogError(e.Message);
                    }
                }, ct);
            }


            if (onScrollListener != null)
            {
                if (aggregateParams != null)
                    PazeSize = aggregateParams.Aggregates[4].Size;
                // These are bool values copied over, so later changes to isLastPage and isLoading
                // must be assigned to the listener again.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    // Only the activity field is set here; the listener's own isLoading is updated
                    // when the next-page call finishes.
                    isLoading = true;
                    if (aggregateParams != null)
                    {
                        Task.Run(async () =>
                        {
                            try
                            {
                                // Each request carries the grown Size, and rows that are already
                                // shown are filtered out by name afterwards.
                                aggregateParams.Aggregates[4].Size = PazeSize;
                                await GetJobsAggregatesNextOrgList(aggregateParams, ct);
                            }
                            catch (OperationCanceledException ex)
                            {
                            }
                            catch (Exception ex)
                            {
                            }
                        }, ct);
                    }
                };
            }

        }

        #region Init
        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.cancel_icon_dark);
            toolbar.NavigationClick += (e, o) =>
            {
                Intent intent = new Intent();
                intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(selectedOrganization));
                SetResult(Result.Ok, intent);
                Finish();
            };

            rvOrganization = FindViewById<RecyclerView>(Resource.Id.rvOrganization);

            fab = FindViewById<FloatingActionButton>(Resource.Id.fab);

            svOrg = FindViewById<SearchView>(Resource.Id.svOrg);

            tvMesg = FindViewById<TextView>(Resource.Id.tvMesg);
            tvMesg.Text = "No Organizations";

            closeButton = svOrg.FindViewById<ImageView>(Resource.Id.search_close_btn);

            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);

            fab.Visibility = ViewStates.Gone;
            // The search box is hidden, so this picker offers no text search.
            svOrg.Visibility = ViewStates.Gone;

        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(this, tvMesg, Resource.Drawable.org_icon, Resource.String.org_icon, BelrelixEntity.IconSizes.ICON_24);
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvOrganization.SetLayoutManager(mLayoutManager);
            rvOrganization.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.divider)));
            // The adapter exists before any data arrives, so LoadOrganization and paging only add
            // rows to it.
            adapter = new AdapterOrg(this, OranizationId);
            rvOrganization.SetAdapter(adapter);
            adapter.setItemClickListner(this);
        }

        #endregion

        #region OnClickListner

        public void onItemClick(View v, Bucket item)
        {
            try
            {
                // Returns the tapped bucket as JSON with Result.Ok and finishes.
                selectedOrganization = item;
                Intent intent = new Intent();
                intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(item));
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region Service Calls
        async Task GetJobsAggregates(AggregateParams _aggregateParams, CancellationToken ct)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    aggregates = new Dictionary<string, BucketData>();
                    aggregates = await _jobService.GetAggregates(_aggregateParams);
                    ct.ThrowIfCancellationRequested();
                    // A null response or a missing companyId.keyword entry leaves the list and the
                    // no-data panel as they are.
                    if (aggregates != null)
                    {
                        if (aggregates.ContainsKey("companyId.keyword"))
                        {
                            BucketData organizationData = aggregates["companyId.keyword"];
                            OrganizationList = new List<Bucket>();
                            OrganizationList = organizationData.Bucket;
                            // LoadOrganization uses this flag to decide whether a loading footer
                            // and a larger page size follow.
                            HasMorePagesOrganizatn = organizationData.HasMorePages;
                            RunOnUiThread(() =>
                            {
                                LoadOrganization(OrganizationList);
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() => {
                        // A message equal to the 429 status constant logs the user out; every
                        // other failure shows the timeout toast.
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
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        async Task GetJobsAggregatesNextOrgList(AggregateParams _aggregateParams, CancellationToken ct)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    aggregates = new Dictionary<string, BucketData>();
                    aggregates = await _jobService.GetAggregates(_aggregateParams);
                    ct.ThrowIfCancellationRequested();
                    if (aggregates != null)
                    {
                        if (aggregates.ContainsKey("companyId.keyword"))
                        {
                            BucketData organizationData = aggregates["companyId.keyword"];
                            NextOrganizationList = new List<Bucket>();
                            NextOrganizationList = organizationData.Bucket;
                            // When the key is absent, NextOrganizationList and
                            // HasMorePagesOrganizatn keep their values from the previous page.
                            HasMorePagesOrganizatn = organizationData.HasMorePages;
                        }
                        RunOnUiThread(() =>
                        {

                            // The footer is removed before new rows are added, so a footer added
                            // back afterwards sits after them.
                            adapter.RemoveLoadingFooter();
                            isLoading = false;
                            if (NextOrganizationList != null)
                            {
                                // Keeps only buckets whose Name matches no shown row, comparing
                                // names only. Example: with A and B shown and a response of A, B,
                                // C, D, the rows C and D are appended to both OrganizationList and
                                // the adapter.
                                var items = NextOrganizationList
                           .Where(x => !OrganizationList.Any(y => x.Name == y.Name))
                           .ToList();

                                if (items != null)
                                {
                                    foreach (var item in items)
                                    {
                                        OrganizationList.Add(item);
                                        adapter.Add(item);
                                    }
                                }

                                // If more pages exist, the footer returns and the next request
                                // grows by PAZE_SIZE_10; otherwise isLastPage is set.
                                if (HasMorePagesOrganizatn)
                                {
                                    adapter.AddLoadingFooter();
                                    isLastPage = false;
                                    PazeSize += Constants.PAZE_SIZE_10;
                                }
                                else
                                {
                                    isLastPage = true;
                                }
                            }
                            // The updated flags are pushed to the listener, and serviceCalled is
                            // cleared as on every other exit path of this method.
                            onScrollListener.isLastPage = isLastPage;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                    else
                    {
                        // On a null response only the loading flags are reset, and isLastPage is
                        // left unchanged.
                        RunOnUiThread(() =>
                        {
                            isLoading = false;
                            onScrollListener.isLoading = isLoading;
                            onScrollListener.serviceCalled = false;
                        });
                    }
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() => {
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        }
                        // On failure the listener flags are reset as well, so scrolling can try
                        // again.
                        isLoading = false;
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
            }
            else
            {
                // When offline no request is made, and the loading flags are reset without
                // touching isLastPage.
                RunOnUiThread(() =>
                    {
                        MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                        isLoading = false;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
            }
        }
        #endregion

        #region Init List
        private void LoadOrganization(List<Bucket> lstOrganisation)
        {
            // Appends to the existing adapter rather than replacing it. Null or empty input shows
            // the no-data panel, and the listener keeps the flags OnCreate gave it.
            if (lstOrganisation?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvOrganization.Visibility = ViewStates.Visible;
                adapter.addAll(lstOrganisation);
                adapter.NotifyDataSetChanged();

                // Same paging step as the next-page path: with more pages the footer is added and
                // the page size grows; otherwise isLastPage is set.
                if (HasMorePagesOrganizatn)
                {
                    adapter.AddLoadingFooter();
                    isLastPage = false;
                    PazeSize += Constants.PAZE_SIZE_10;
                }
                else
                {
                    isLastPage = true;
                }
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvOrganization.Visibility = ViewStates.Gone;
            }
        }

        #endregion
    }
}
