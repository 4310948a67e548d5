/*
 * Shows a paged, searchable list of CRM contacts under three tabs (favourite, my, all), loading
 * pages from CrmService on background tasks and applying results on the UI thread. A tab click,
 * search submit, search close, reset, swipe or resume with the reload flag builds a page-1 filter
 * from the keyword and hands it to FetchContacts, which runs GetContacts; that call replaces the
 * adapter and adds a loading footer while fewer rows than the server total have arrived. When the
 * scroll listener raises LoadMoreEvent, the next page is worked out and GetNextContacts appends
 * it. After each load, isLastPage, isLoading and the total are copied into the
 * PaginationRVOnScrollListener, which reads its own copies to decide whether to ask again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V4.Content;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Droid.Activities.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Models.Common;
using Belrelix.Services;
using Belrelix.Utility;
using Newtonsoft.Json;
using static Belrelix.Entities.BelrelixEntity;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    public class ContactsFragment : Android.Support.V4.App.Fragment, SearchView.IOnQueryTextListener, AdapterContacts.OnItemClickListener
    {
        private CrmService _crmService;
        /// <summary>
        /// Page number sent with every fresh first-page load; later page numbers are worked out by
        /// the LoadMoreEvent handler.
        /// </summary>
        private static int PAGE_START = 1;
        private int currentPage = PAGE_START;
        /// <summary>
        /// Server-reported total row count from the latest response. It starts at 0, so the scroll
        /// listener sees a total of zero until the first response arrives.
        /// </summary>
        private int? TOTAL_ITEMS = 0;

        /// <summary>
        /// One source created in OnCreateView; its token is passed to every Task.Run and checked
        /// before and after each service call.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;

        private RecyclerView rvContactList;
        private RelativeLayout relFavContacts, relMyContacts, relAllContacts, relNoContacts;
        private TextView tvFavContacts, tvMyContacts, tvAllContacts, tvNoContacts;
        private View vFav, vMy, vAll;
        private SwipeRefreshLayout swipeRefreshLayout;
        private SearchView searchView;
        private IMenuItem menuSearch, menuFilter, menuReset;
        private FloatingActionButton fabAddContacts;

        private LinearLayoutManager mLayoutManager;
        private AdapterContacts adapterContacts;
        /// <summary>
        /// isLastPage and isLoading are only mirrored into onScrollListener after a load; changing
        /// them here alone does not affect the listener until the next copy.
        /// </summary>
        private bool isLastPage = false;
        private bool isLoading = false;
        private PaginationRVOnScrollListener onScrollListener;
        private ProgressBar progressBar;

        /// <summary>
        /// Holds only the most recent page returned by the service, not the full set of rows the
        /// adapter shows.
        /// </summary>
        private List<CrmContacts> lstContacts;
        /// <summary>
        /// Upper-cased and trimmed on submit, empty when no search is active, and sent with every
        /// page request so later pages keep the same search.
        /// </summary>
        private string keyword = string.Empty;
        /// <summary>
        /// Blocks a second filter screen from opening on a double tap; OnResume clears it when the
        /// user comes back.
        /// </summary>
        bool _isclicked;

        public ContactsFragment() { }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this flag the options-menu callbacks below are not called for this fragment.
            HasOptionsMenu = true;
            _crmService = CrmService.Instance;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.contact_list_details_layout, container, false);

            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.cont_contacts);
            // InitViews must run first because SetIcons, ClickListeners and
            // SetRecyclerviewLayoutManager all use the view fields it fills.
            InitViews(view);
            SetIcons();
            ClickListeners();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            // Creates mLayoutManager, which the scroll listener on the next line needs.
            SetRecyclerviewLayoutManager();

            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvContactList.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                // Receives the row total, zero at this point; GetContacts and GetNextContacts
                // update it after each response.
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (s, e) =>
                {
                    // Set before the request; GetNextContacts clears it when a page arrives, on an
                    // exception, or when the host is unreachable.
                    isLoading = true;
                    // Works out the next page from the rows already shown. Integer division drops
                    // the loading footer, if present. For example, with a page size of 20 and 40
                    // rows, 40 / 20 + 1 = 41 / 20 + 1 = 3.
                    currentPage = (adapterContacts.ItemCount / Constants.PAZE_SIZE_20) + 1;
                    // Passing ct means the task does not start at all if the token is already
                    // cancelled.
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Uses the current keyword so appended pages match the search that
                            // produced the first page.
                            var _filterData = _crmService.GetContactFilter(currentPage, keyword);
                            await GetNextContacts(_filterData);
                        }
                        catch (OperationCanceledException ex)
                        {
                            MyLog.LogError("Next contacts list Load cancelled " + ex.Message);
                        }
                        catch (Exception ex)
                        {
                            MyLog.LogError(ex.Message);
                        }
                    }, ct);
                };
            }

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Only the All tab depends on the view-all permission; the favourite and my tabs stay
            // visible.
            if (PermissionServiceContact.CanViewAll())
                relAllContacts.Visibility = ViewStates.Visible;
            else
                relAllContacts.Visibility = ViewStates.Gone;

            // First load of the list, run once the views exist and the All tab visibility is set.
            LoadSelectedTabContactList();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.main_menu, menu);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            menuSearch = menu.FindItem(Resource.Id.action_search);
            menuFilter = menu.FindItem(Resource.Id.action_filter);
            menuReset = menu.FindItem(Resource.Id.action_reset);

            IMenuItem menuAdd = menu.FindItem(Resource.Id.action_add);
            // The shared main menu includes an add item that this screen hides.
            menuAdd.SetVisible(false);

            SetMenuIcons();

            // The search item's action view is a SearchView; its close and magnifier icons are
            // found by their framework ids and restyled here.
            searchView = (SearchView)menuSearch.ActionView;
            searchView.Focusable = false;
            searchView.QueryHint = "Search";
            ImageView searchCloseIcon = (ImageView)searchView.FindViewById(Resource.Id.search_close_btn);
            searchCloseIcon.Click += SearchCloseBtnClick;
            ImageView searchMagIcon = (ImageView)searchView.FindViewById(Resource.Id.search_mag_icon);
            FontIcons.SetIconForImageView(Activity, searchMagIcon, Resource.String.icon_search2, Resource.Color.light_font_color, IconSizes.ICON_20);
            searchView.SetOnQueryTextListener(this);
            // Colours the filter icon and shows or hides the reset item according to what the
            // service reports.
            bool isFilterApplied = _crmService.ShowHideResetBtn();
            IconFilter(isFilterApplied);
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_filter:
                    // Ignores repeat taps until OnResume clears the flag.
                    if (_isclicked)
                        return true;
                    _isclicked = true;
                    Intent newIntent = new Intent(Context, typeof(ContactListFilterActivity));
                    StartActivity(newIntent);
                    return true;
                case Resource.Id.action_reset:
                    ResetBtnOnClick();
                    return true;
                // Consumed so the selection goes no further; searching itself is handled through
                // the SearchView callbacks.
                case Resource.Id.action_search:
                    return true;
                default:
                    break;
            }
            // Unhandled items return false so other handlers can process them.
            return false;
        }

        #region MenuAction
        void SetMenuIcons()
        {
            FontIcons.SetMenuIcon(Activity, menuReset, Resource.String.icon_reset, Resource.Color.light_font_color, IconSizes.ICON_20);
            FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.light_font_color, IconSizes.ICON_24);
        }

        protected void SearchCloseBtnClick(object sender, EventArgs e)
        {
            // Clears the text, collapses the view and empties the keyword, then reloads page 1 of
            // the selected tab without a search term.
            searchView.SetQuery("", false);
            searchView.ClearFocus();
            searchView.OnActionViewCollapsed();
            keyword = string.Empty;
            LoadSelectedTabContactList();
        }

        public bool OnQueryTextChange(string newText)
        {
            // Nothing is fetched while typing; a search runs only on submit.
            return false;
        }

        public bool OnQueryTextSubmit(string query)
        {
            // Drops any footer and clears isLoading before the new first-page load starts. For
            // example, a query of "  ada " becomes the keyword "ADA".
            adapterContacts.removeLoadingFooter();
            isLoading = false;
            keyword = query.ToUpper().Trim();
            LoadSelectedTabContactList();
            // Returning false leaves the SearchView to its default submit handling.
            return false;
        }

        private void ResetBtnOnClick()
        {
            try
            {
                // Removes the stored contact filter data, then hides reset and restores the plain
                // filter icon before reloading the list.
                XamEssentialsPreference.RemoveContactsAggregateJson();
                menuReset.SetVisible(false);
                IconFilter(false);
                LoadSelectedTabContactList();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
        /// <summary>
        /// With a filter applied, the filter icon uses the accent colour and reset is shown;
        /// otherwise the icon is light and reset is hidden. The null checks matter because the menu
        /// items are set only in OnPrepareOptionsMenu, and LoadSelectedTabContactList can call this
        /// earlier from OnActivityCreated.
        /// </summary>
        private void IconFilter(bool isFilterApplied)
        {
            if (menuFilter != null)
            {
                if (isFilterApplied)
                {
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.colorAccentDark, IconSizes.ICON_24);
                    if (menuReset != null)
                        menuReset.SetVisible(true);
                }
                else
                {
                    FontIcons.SetMenuIcon(Activity, menuFilter, Resource.String.icon_filter, Resource.Color.light_font_color, IconSizes.ICON_24);
                    if (menuReset != null)
                        menuReset.SetVisible(false);
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Shared static flag; clearing it before reloading means one reload per time it is
            // set.
            if (Constants.ReloadContactList)
            {
                Constants.ReloadContactList = false;
                LoadSelectedTabContactList();
            }
            // Re-enables the filter action after returning from the filter screen or any other
            // activity.
            _isclicked = false;
        }

        private void InitViews(View view)
        {
            rvContactList = view.FindViewById<RecyclerView>(Resource.Id.contacts_list_details_rv);
            tvFavContacts = view.FindViewById<TextView>(Resource.Id.contacts_fav_tab_tv);
            tvMyContacts = view.FindViewById<TextView>(Resource.Id.contacts_my_tab_tv);
            tvAllContacts = view.FindViewById<TextView>(Resource.Id.contacts_all_tab_tv);
            tvNoContacts = view.FindViewById<TextView>(Resource.Id.contacts_no_data_tv);

            relFavContacts = view.FindViewById<RelativeLayout>(Resource.Id.contacts_fav_tab_rel);
            relMyContacts = view.FindViewById<RelativeLayout>(Resource.Id.contacts_my_tab_rel);
            relAllContacts = view.FindViewById<RelativeLayout>(Resource.Id.contacts_all_tab_rel);
            relNoContacts = view.FindViewById<RelativeLayout>(Resource.Id.contacts_no_data_rel);

            vFav = view.FindViewById<View>(Resource.Id.contacts_fav_tab_view);
            vMy = view.FindViewById<View>(Resource.Id.contacts_my_tab_view);
            vAll = view.FindViewById<View>(Resource.Id.contacts_all_tab_view);
            swipeRefreshLayout = view.FindViewById<Android.Support.V4.Widget.SwipeRefreshLayout>(Resource.Id.contacts_swipe);
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.contacts_progressBar);

            fabAddContacts = view.FindViewById<FloatingActionButton>(Resource.Id.fab_add_contact);
        }

        private void SetIcons()
        {
            tvNoContacts.Text = GetString(Resource.String.contacts_no_data_found);
            FontIcons.SetDrawableTopIcon(Activity, tvNoContacts, Resource.Drawable.icon_contacts_info);
            FontIcons.SetFabImageDrawable(Activity, fabAddContacts, Resource.String.icon_add, Resource.Color.light_font_color, IconSizes.ICON_24);
        }

        private void ClickListeners()
        {
            relFavContacts.Click += FavContactsTabClicked;
            relMyContacts.Click += MyContactsTabClicked;
            relAllContacts.Click += AllContactsTabClicked;
            swipeRefreshLayout.Refresh += SwipeRefresh;
            // The same colour is passed twice, so the refresh spinner shows a single colour.
            swipeRefreshLayout.SetColorSchemeResources(Resource.Color.colorAccent, Resource.Color.colorAccent);
            fabAddContacts.Click += CreateNewContactOnClick;
        }

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvContactList.SetLayoutManager(mLayoutManager);
            rvContactList.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.recycler_view_divider)));
            // This adapter is replaced by a fresh one in LoadContactList on every first-page load.
            adapterContacts = new AdapterContacts(Activity);
            rvContactList.SetAdapter(adapterContacts);
        }

        void CreateNewContactOnClick(object sender, EventArgs e)
        {
        }

        void FavContactsTabClicked(object sender, EventArgs e)
        {
            try
            {
                // The selected tab is made unclickable so tapping it again does not reload; the
                // other two become clickable.
                relFavContacts.Clickable = false;
                relMyContacts.Clickable = true;
                relAllContacts.Clickable = true;

                // The selection is stored in preferences, and LoadSelectedTabContactList reads it
                // back to highlight the same tab. The values "fav", "my" and "all" are what
                // AppHelper.SetTabs receives.
                XamEssentialsPreference.SelectedContactTab = "fav";
                AppHelper.SetTabs(XamEssentialsPreference.SelectedContactTab, vFav, vMy, vAll);
                if (adapterContacts != null)
                    adapterContacts.ClearAll();

                // Switching tab discards the saved filter data, unlike swipe refresh and search,
                // which keep it.
                XamEssentialsPreference.RemoveContactsAggregateJson();
                progressBar.Visibility = ViewStates.Visible;
                // A tab switch always starts from page 1 but keeps the current search keyword.
                var _filterData = _crmService.GetContactFilter(PAGE_START, keyword);
                FetchContacts(_filterData);
            }
            catch (Exception ex)
            {

            }
        }

        void MyContactsTabClicked(object sender, EventArgs e)
        {
            try
            {
                // Same steps as FavContactsTabClicked, with "my" as the stored tab.
                relFavContacts.Clickable = true;
                relMyContacts.Clickable = false;
                relAllContacts.Clickable = true;

                XamEssentialsPreference.SelectedContactTab = "my";
                AppHelper.SetTabs(XamEssentialsPreference.SelectedContactTab, vFav, vMy, vAll);
                if (adapterContacts != null)
                    adapterContacts.ClearAll();

                XamEssentialsPreference.RemoveContactsAggregateJson();
                progressBar.Visibility = ViewStates.Visible;
                var _filterData = _crmService.GetContactFilter(PAGE_START, keyword);
                FetchContacts(_filterData);
            }
            catch (Exception ex)
            {

            }
        }

        void AllContactsTabClicked(object sender, EventArgs e)
        {
            try
            {
                // Same steps as FavContactsTabClicked, with "all" as the stored tab.
                relFavContacts.Clickable = true;
                relMyContacts.Clickable = true;
                relAllContacts.Clickable = false;

                XamEssentialsPreference.SelectedContactTab = "all";
                AppHelper.SetTabs(XamEssentialsPreference.SelectedContactTab, vFav, vMy, vAll);
                if (adapterContacts != null)
                    adapterContacts.ClearAll();

                XamEssentialsPreference.RemoveContactsAggregateJson();
                progressBar.Visibility = ViewStates.Visible;
                var _filterData = _crmService.GetContactFilter(PAGE_START, keyword);
                FetchContacts(_filterData);
            }
            catch (Exception ex)
            {

            }
        }
        void SwipeRefresh(object sender, EventArgs e)
        {
            LoadSelectedTabContactList();
            // Turned off right after the background fetch starts, so the swipe spinner stops
            // before data arrives; the progress bar shows loading instead.
            swipeRefreshLayout.Refreshing = false;
        }

        void LoadSelectedTabContactList()
        {
            try
            {
                // Unlike a tab click, this keeps the saved filter and does not clear the adapter
                // first; LoadContactList swaps in a new adapter when results arrive.
                AppHelper.SetTabs(XamEssentialsPreference.SelectedContactTab, vFav, vMy, vAll);
                progressBar.Visibility = ViewStates.Visible;
                bool isFilterApplied = _crmService.ShowHideResetBtn();
                IconFilter(isFilterApplied);
                var _filterData = _crmService.GetContactFilter(PAGE_START, keyword);
                FetchContacts(_filterData);
            }
            catch (Exception ex)
            {
            }
        }

        private void FetchContacts(Dictionary<string, string> filterData)
        {
            // Runs GetContacts off the UI thread and logs any exception that escapes it, instead
            // of leaving it unobserved.
            Task.Run(async () =>
            {
                try
                {
                    await GetContacts(filterData);
                }
                catch (OperationCanceledException ex)
                {
                    MyLog.LogDebug("Contacts list Load cancelled " + ex.Message);
                }
                catch (Exception ex)
                {
                    MyLog.LogDebug(ex.Message);
                }
            }, ct);
        }

        void LoadContactList(List<CrmContacts> _lstContacts)
        {
            // A new adapter for each first-page load drops the previous rows and any loading
            // footer. A null or empty list shows the no-data panel, and in that case no item click
            // listener is set.
            adapterContacts = new AdapterContacts(Activity);
            rvContactList.SetAdapter(adapterContacts);
            if (_lstContacts?.Count > 0)
            {
                rvContactList.Visibility = ViewStates.Visible;
                relNoContacts.Visibility = ViewStates.Gone;
                adapterContacts.ClearAll();
                adapterContacts.addAll(_lstContacts);
                adapterContacts.SetItemClickListner(this);
            }
            else
            {
                rvContactList.Visibility = ViewStates.Gone;
                relNoContacts.Visibility = ViewStates.Visible;
            }
        }

        public void OnItemClick(View v, CrmContacts item)
        {
            try
            {
                Intent starter = new Intent(Activity, typeof(ContactDetailsActivity));
                // The contact is passed both as serialized JSON and by its id.
                starter.PutExtra("Contact", JsonConvert.SerializeObject(item));
                starter.PutExtra("ContactId", item.Id);
                StartActivity(starter);
            }
            catch (Exception ex)
            {
            }
        }


        async Task GetContacts(Dictionary<string, string> _contactData)
        {
            // When the host cannot be reached, it hides the progress bar, shows a toast and
            // returns without touching the scroll listener state.
            if (!Connectivity.IsHostReachable())
            {
                Activity.RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
                return;
            }

            try
            {
                // Checked on both sides of the await so that a cancellation arriving during the
                // call discards the response.
                ct.ThrowIfCancellationRequested();
                DataRequest<CrmContacts> _response = await _crmService.GetContactsByFilter(_contactData);
                ct.ThrowIfCancellationRequested();
                if (_response != null)
                {
                    AnalyticsHelper.TrackEvent("Contact.List");
                    lstContacts = _response.Data;
                    TOTAL_ITEMS = _response.Total;

                    // The listener receives the total number of rows, although the property name
                    // suggests a page count.
                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                    Activity.RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                        LoadContactList(lstContacts);

                        // For example, with a total of 45 and 20 rows returned, a footer is added
                        // and isLastPage is false; with 20 of 20 it is the last page. A null total
                        // makes the lifted comparison false, so it counts as the last page.
                        if (lstContacts?.Count < TOTAL_ITEMS)
                        {
                            adapterContacts.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                            isLastPage = true;

                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        // Resetting serviceCalled lets the listener raise LoadMoreEvent again on
                        // the next scroll.
                        onScrollListener.serviceCalled = false;
                    });
                }
                else
                {
                    Activity.RunOnUiThread(() =>
                    {
                        progressBar.Visibility = ViewStates.Gone;
                    });
                }
            }
            catch (Exception ex)
            {
                Activity.RunOnUiThread(() =>
                {
                    progressBar.Visibility = ViewStates.Gone;
                    // An exception message equal to STATUS_CODE_429 logs the user out and returns
                    // before the listener state is reset.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                        return;
                    }
                    // Any other failure shows the timeout toast and restores the listener state so
                    // scrolling can try again.
                    MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);

                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }

        /// <summary>
        /// Appends the next page to the existing adapter instead of replacing it, and keeps the
        /// footer and listener state in step with the new row count.
        /// </summary>
        async Task GetNextContacts(Dictionary<string, string> _contactData)
        {
            if (!Connectivity.IsHostReachable())
            {
                // The paging state is reset before returning so that a later scroll can retry the
                // same page.
                isLoading = false;
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.serviceCalled = false;

                Activity.RunOnUiThread(() =>
                {
                    if (adapterContacts != null)
                        adapterContacts.removeLoadingFooter();

                    MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                });
                return;
            }

            try
            {
                ct.ThrowIfCancellationRequested();
                DataRequest<CrmContacts> _response = await _crmService.GetContactsByFilter(_contactData);
                ct.ThrowIfCancellationRequested();
                if (_response != null)
                {
                    lstContacts = _response.Data;
                    TOTAL_ITEMS = _response.Total;

                    onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                    Activity.RunOnUiThread(() =>
                    {
                        // The footer is removed before appending so it does not sit between pages;
                        // it is added back below if more rows remain.
                        adapterContacts.removeLoadingFooter();
                        isLoading = false;

                        // An empty page appends nothing and leaves isLastPage unchanged.
                        if (lstContacts?.Count > 0)
                        {
                            adapterContacts.addAll(lstContacts);
                            // ItemCount is checked after the append and before any new footer. For
                            // example, with a total of 45, 40 rows adds a footer, while 45 rows
                            // marks the last page.
                            if (adapterContacts.ItemCount < TOTAL_ITEMS)
                            {
                                adapterContacts.addLoadingFooter();
                                isLastPage = false;
                            }
                            else
                            {
                                isLastPage = true;
                            }
                        }

                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                        onScrollListener.serviceCalled = false;
                    });
                }
                else
                {
                    Activity.RunOnUiThread(() =>
                    {
                        // A null response only removes the footer; isLoading and the listener
                        // flags are left as they were.
                        adapterContacts.removeLoadingFooter();
                    });
                }
            }
            catch (Exception ex)
            {
                Activity.RunOnUiThread(() =>
                {
                    if (adapterContacts != null)
                        adapterContacts.removeLoadingFooter();

                    // Same logout rule as GetContacts: on a match it returns before clearing
                    // isLoading or the listener state.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                        return;
                    }
                    MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);

                    isLoading = false;
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                    onScrollListener.serviceCalled = false;
                });
            }
        }
    }
}
