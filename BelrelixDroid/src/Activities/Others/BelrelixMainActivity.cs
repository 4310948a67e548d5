using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Models.Permissions;
using Belrelix.Services;
using Belrelix.Utility;
using Fragment = Android.Support.V4.App.Fragment;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Others
{
    /// <summary>
    /// The signed-in home: a navigation drawer of NavbarData's items and the content frame that
    /// shows the chosen top-level fragment under the toolbar.
    /// </summary>
    [Activity(Label = "Belrelix", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,
    ScreenOrientation = ScreenOrientation.Portrait)]
    public class BelrelixMainActivity : AppCompatActivity
    {
        DrawerLayout drawerLayout;
        ListView lvNavigation;
        List<string> navbarItems;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            Toolbar toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            ActionBarDrawerToggle drawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.app_name, Resource.String.app_name);
            drawerToggle.SyncState();

            lvNavigation = FindViewById<ListView>(Resource.Id.lvNavigation);
            lvNavigation.ItemClick += (s, e) => SelectItem(navbarItems[e.Position]);

            // Both loads run off the UI thread; the drawer is filled once the session data it
            // reads (the tenant type) is in memory.
            Task.Run(async () =>
            {
                if (Connectivity.IsHostReachable())
                {
                    try
                    {
                        if (LookupsData.CurrentUser == null)
                        {
                            await LoadSessionData();
                        }
                        RunOnUiThread(() => ShowNavigation(savedInstanceState == null));
                        Constants.isActiveSubscription = await SubscriptionService.Instance.GetSubscription();
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                        RunOnUiThread(() =>
                        {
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
                    RunOnUiThread(() => MyToast.ToastShort(this, Constants.CONNECTION_MESG));
                }
            });
        }

        /// <summary>
        /// Nothing of the session outlives the process, so after a restart with a saved sign-in
        /// the data LoginActivity loads after signing in is loaded again.
        /// </summary>
        async Task LoadSessionData()
        {
            Task<Masterlookups> masterLookups = LookupService.Instance.GetMasterlookups();
            Task<Dictionary<int, Dictionary<int, bool>>> permissions = PermissionService.Instance.GetPermissions();
            Task<UserEntities> userEntities = PermissionService.Instance.GetUserEntities();
            Task<CurrentUser> currentUser = IntercomService.Instance.GetCurrentUser();
            Task<CustomTypes> contactFilter = CrmService.Instance.GetContactFilterAggregates();
            await Task.WhenAll(masterLookups, permissions, userEntities, currentUser, contactFilter);
            new SaveMasterlookups().SaveMasterLookupResponse(masterLookups.Result);
            if (permissions.Result != null)
            {
                FeaturePermission.Permissions = permissions.Result;
            }
            if (userEntities.Result != null)
            {
                FeaturePermission.UserEntities = userEntities.Result;
            }
            CurrentUserData.currentUser = currentUser.Result;
            LookupsData.ContactFilter = contactFilter.Result;
        }

        void ShowNavigation(bool showFirstItem)
        {
            navbarItems = NavbarData.GetNavbarItems();
            lvNavigation.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleDropDownItem1Line, navbarItems);
            if (showFirstItem)
            {
                SelectItem(navbarItems[0]);
            }
        }

        /// <summary>
        /// Shows the fragment of a drawer item in the content frame; an item without a screen
        /// leaves the frame as it is.
        /// </summary>
        void SelectItem(string item)
        {
            drawerLayout.CloseDrawers();
            Fragment fragment = null;
            switch (item)
            {
                case "Dashboard":
                    fragment = new Fragments.Others.DashboardFragment();
                    break;
                case "Contacts":
                    fragment = new Fragments.Crm_Contact.ContactsFragment();
                    break;
                case "Jobs":
                    fragment = new Fragments.Jobs.JobsFragment();
                    break;
                case "Candidates":
                    fragment = new Fragments.Candidates.CandidatesFragment();
                    break;
                case "Interviews":
                    fragment = new Fragments.Interviews.InterviewFragment();
                    break;
                case "Notifications":
                    fragment = new Fragments.Others.NotificationsFragment();
                    break;
                case "Logout":
                    UserLogout.Logout(this);
                    break;
            }
            if (fragment != null)
            {
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
            }
        }
    }
}
