/*
 * Lists organisation records from the CRM service and returns the one the user picks to the
 * calling activity as JSON under the "selectedOrganization" extra. OnCreate, search submit, the
 * search close button and the clear menu item each build the same filter dictionary, differing
 * only in the keyword, and pass it to GetOrganizations on a worker thread. GetOrganizations
 * filters the response, then posts to the UI thread, where LoadOrganization swaps in a new
 * adapter. Item tap, toolbar close and back press all set Result.Ok with the current selection, so
 * the caller gets an extra even when it holds null JSON or an empty organization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Activities;
using Belrelix.Droid.Adapters.Jobs;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Entities;
using static Belrelix.Entities.ActivityFeedEnum;
using Newtonsoft.Json;
using Belrelix.DTO;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Belrelix.Droid.Activities.Jobs
{
    /// <summary>
    /// Portrait-only, and with ScreenSize and Orientation listed in ConfigurationChanges the
    /// activity is not recreated on those changes, so the fields and any running load stay in
    /// place.
    /// </summary>
    [Activity(Label = "Select Organization",
              Theme = "@style/AppTheme",
              ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SelectOrganizationActivity : AppCompatActivity, AdapterOrganization.OnItemClickListener, SearchView.IOnQueryTextListener
    {
        Toolbar toolbar;
        RecyclerView rvOrganization;
        LinearLayoutManager mLayoutManager;
        FloatingActionButton fab;
        SearchView svOrg;
        LinearLayout linNoData;
        TextView tvMesg;
        ImageView closeButton;
        AdapterOrganization adapterOrganization;
        /// <summary>
        /// Request filter for the CRM search; it is rebuilt from scratch before every load rather
        /// than edited in place.
        /// </summary>
        Dictionary<string, string> orgData;
        /// <summary>
        /// The token is passed to Task.Run and checked before and after the service call, so a
        /// cancelled load either never starts or drops its response.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;
        /// <summary>
        /// keyword follows the SearchView text as typed; OranizationId is the caller's id, passed
        /// to each new adapter; entityName is the enum name sent as the Entity filter.
        /// </summary>
        string keyword, OranizationId, entityName;

        CrmService _crmService;

        List<OrganizationList> lstOrganization;
        List<OrganizationList> newOrgList;
        OrganizationList selectedOrganization;
        IMenuItem menuClearAll;

        /// <summary>
        /// Never changed here, so every load asks for page 1 only, sized by PAZE_SIZE_50.
        /// </summary>
        int PAGE = 1;

        /// <summary>
        /// Fetches the CrmService singleton; the empty selection set here is replaced in OnCreate
        /// by whatever the intent extra deserializes to, which may be null.
        /// </summary>
        public SelectOrganizationActivity()
        {
            _crmService = CrmService.Instance;
            selectedOrganization = new OrganizationList();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_organizations);

            // InitViews must run first, because the icon, layout manager and listener steps use
            // the view fields it fills.
            InitViews();
            SetIcons();
            SetRecyclerviewLayoutManager();
            ClickListeners();

            cts = new CancellationTokenSource();
            ct = cts.Token;

            // Without extras OranizationId stays null, and LoadOrganization then passes null to
            // the adapter.
            if (Intent.Extras != null)
            {
                OranizationId = Intent.Extras.GetString("OranizationId");
            }

            // The caller's current selection, as JSON; without one JsonConvert gives null.
            string intentData = Intent.GetStringExtra("selectedOrganization") ?? "";
            OrganizationList entityData = JsonConvert.DeserializeObject<OrganizationList>(intentData);
            selectedOrganization = entityData;

            // The Organisation member's name, sent as the Entity filter so the search is limited
            // to organisation records.
            entityName = Enum.GetName(typeof(BelrelixEntityType), BelrelixEntityType.Organisation);

            // keyword is still null on the first load, so the Query entry carries null.
            orgData = new Dictionary<string, string>{
                            { ListFilterKeys.Sort, "Organisation.Name-asc" },
                            { ListFilterKeys.Page, PAGE.ToString() },
                            { ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_50) },
                            { ListFilterKeys.Group, "" },
                            { ListFilterKeys.Filter, string.Empty},
                            { ListFilterKeys.Entity, entityName },
                            { ListFilterKeys.Query, keyword },
                        };
            // The call runs off the UI thread; GetOrganizations posts its own UI updates back with
            // RunOnUiThread, and anything it lets through is only logged here.
            Task.Run(async () => {
                try
                {
                    await GetOrganizations(orgData, ct);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Org list Load cancelled " + ex.Message);
                }
                catch (Exception e)
                {
                    MyLog.LogError(e.Message);
                }
            }, ct);
        }

        #region Init

        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.cancel_icon_dark);
            // Closing from the toolbar still returns Result.Ok with the current selection, so the
            // caller receives the unchanged or cleared choice rather than a cancel.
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

            // The SearchView's built-in clear button, looked up by its support-library id so that
            // its click can reset the search and reload.
            closeButton = svOrg.FindViewById<ImageView>(Resource.Id.search_close_btn);

            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);

            fab.Visibility = ViewStates.Gone;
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
        }

        private void ClickListeners()
        {
            svOrg.Click += SearchFilterOrgOnClick;
            closeButton.Click += SearchCloseBtnClick;
            svOrg.SetOnQueryTextListener(this);
        }

        private void SearchFilterOrgOnClick(object sender, EventArgs e)
        {
            svOrg.OnActionViewExpanded();
        }

        private void SearchCloseBtnClick(object sender, EventArgs e)
        {
            // Acts only when a keyword is set; with empty or blank text the click does nothing
            // here.
            if (!string.IsNullOrWhiteSpace(keyword) && keyword.Length > 0)
            {
                // The search box is cleared and collapsed first, then keyword is emptied so the
                // reload below sends an empty Query.
                svOrg.SetQuery("", false);
                svOrg.ClearFocus();
                svOrg.OnActionViewCollapsed();
                keyword = string.Empty;

                orgData = new Dictionary<string, string>{
                            { ListFilterKeys.Sort, "Organisation.Name-asc" },
                            { ListFilterKeys.Page, PAGE.ToString() },
                            { ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_50) },
                            { ListFilterKeys.Group, "" },
                            { ListFilterKeys.Filter, string.Empty},
                            { ListFilterKeys.Entity, entityName },
                            { ListFilterKeys.Query, keyword },
                        };
                Task.Run(async () =>
                {
                    try
                    {
                        await GetOrganizations(orgData, ct);
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Org list Load cancelled " + ex.Message);
                    }
                    catch (Exception exc)
                    {
                        MyLog.LogError(exc.Message);
                    }
                }, ct);
            }
        }
        #endregion

        #region Service Calls
        /// <summary>
        /// Organisation records of the CRM search, as OrganizationList rows.
        /// </summary>
        async Task GetOrganizations(Dictionary<string, string> orgData, CancellationToken ct)
        {
            // When offline no request is made; a connection toast appears and the current list is
            // left as it is.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checked on both sides of the await, so a cancellation during the request
                    // keeps the response from being shown.
                    ct.ThrowIfCancellationRequested();
                    var result = await _crmService.GetContactsByFilter(orgData);
                    ct.ThrowIfCancellationRequested();
                    // Drops records flagged IsContact and keeps only Id and a display name:
                    // Organisation.Name, or FirstName when Organisation or its Name is null.
                    // Example: a record whose Organisation.Name is "X" shows "X"; one with no
                    // Organisation shows its FirstName. A null result or Data leaves
                    // lstOrganization null, which LoadOrganization treats as empty.
                    lstOrganization = result?.Data?.Where(p => !p.IsContact).Select(p => new OrganizationList { Id = p.Id, Name = p.Organisation?.Name ?? p.FirstName }).ToList();
                    RunOnUiThread(() => LoadOrganization(lstOrganization));
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        // A failure whose message equals the 429 status constant logs the user
                        // out; any other exception caught here, cancellations from the token
                        // checks above included, shows the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(this);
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
                RunOnUiThread(() => {
                    MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                });
            }
        }

        #endregion

        #region Init List
        private void LoadOrganization(List<OrganizationList> lstOrganization)
        {
            // A fresh adapter is built on every load, discarding the previous rows and click
            // listener, and it receives OranizationId as it stands at that moment. Null or empty
            // input shows the no-data panel and hides the list.
            if (lstOrganization?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvOrganization.Visibility = ViewStates.Visible;
                adapterOrganization = new AdapterOrganization(this, lstOrganization, OranizationId);
                rvOrganization.SetAdapter(adapterOrganization);
                adapterOrganization.setItemClickListner(this);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvOrganization.Visibility = ViewStates.Gone;
            }
        }
        #endregion

        #region OnClickListner

        /// <summary>
        /// Returns the tapped row as JSON with Result.Ok and finishes right away.
        /// </summary>
        public void onItemClick(View v, OrganizationList item)
        {
            selectedOrganization = item;
            Intent intent = new Intent();
            intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(item));
            SetResult(Result.Ok, intent);
            Finish();
        }
        #endregion

        #region SearchView Listener
        /// <summary>
        /// Only records the text; no request is made until submit. Returning false leaves the
        /// SearchView's default handling in place.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            keyword = newText;
            return false;
        }

        /// <summary>
        /// Searches with keyword, the text last stored by OnQueryTextChange, not the query
        /// argument.
        /// </summary>
        public bool OnQueryTextSubmit(string query)
        {

            orgData = new Dictionary<string, string>{
                            { ListFilterKeys.Sort, "Organisation.Name-asc" },
                            { ListFilterKeys.Page, PAGE.ToString() },
                            { ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_50) },
                            { ListFilterKeys.Group, "" },
                            { ListFilterKeys.Filter, string.Empty},
                            { ListFilterKeys.Entity, entityName },
                            { ListFilterKeys.Query, keyword },
                        };
            Task.Run(async () =>
            {
                try
                {
                    await GetOrganizations(orgData, ct);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogError("Org list Load cancelled " + ex.Message);
                }
                catch (Exception e)
                {
                    MyLog.LogError(e.Message);
                }
            }, ct);
            return false;
        }
        #endregion

        #region OptionMenu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.menu_clear_all, menu);
            menuClearAll = menu.FindItem(Resource.Id.action_clear);
            // The clear item is shown only when the incoming selection exists and has a non-empty
            // Id; a null selection or an empty Id hides it.
            if (selectedOrganization != null && !string.IsNullOrEmpty(selectedOrganization.Id))
                menuClearAll.SetVisible(true);
            else
                menuClearAll.SetVisible(false);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_clear:
                    // True whenever any selection object exists, even an empty one, or a keyword
                    // is typed.
                    if (selectedOrganization != null || (!string.IsNullOrEmpty(keyword) && keyword.Length > 0))
                    {
                        // The selection is reset to an empty organization, not null, so later
                        // exits return an empty object; OranizationId is nulled so the reloaded
                        // adapter is built with a null id.
                        selectedOrganization = new OrganizationList();
                        OranizationId = null;
                        menuClearAll.SetVisible(false);
                        svOrg.SetQuery("", false);
                        svOrg.ClearFocus();
                        svOrg.OnActionViewCollapsed();
                        keyword = string.Empty;
                        orgData = new Dictionary<string, string>{
                            { ListFilterKeys.Sort, "Organisation.Name-asc" },
                            { ListFilterKeys.Page, PAGE.ToString() },
                            { ListFilterKeys.PageSize, Convert.ToString(Constants.PAZE_SIZE_50) },
                            { ListFilterKeys.Group, "" },
                            { ListFilterKeys.Filter, string.Empty},
                            { ListFilterKeys.Entity, entityName },
                            { ListFilterKeys.Query, keyword },
                        };
                        Task.Run(async () => {
                            try
                            {
                                await GetOrganizations(orgData, ct);
                            }
                            catch (OperationCanceledException ex)
                            {
                                MyLog.LogError("Org list Load cancelled " + ex.Message);
                            }
                            catch (Exception e)
                            {
                                MyLog.LogError(e.Message);
                            }
                        }, ct);
                    }
                    break;

            }
            // Every item, action_clear included, still goes through the base handler.
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            // The result is set before base.OnBackPressed finishes the activity.
            Intent intent = new Intent();
            intent.PutExtra("selectedOrganization", JsonConvert.SerializeObject(selectedOrganization));
            SetResult(Result.Ok, intent);
            base.OnBackPressed();
            Finish();
        }
        #endregion
    }
}
