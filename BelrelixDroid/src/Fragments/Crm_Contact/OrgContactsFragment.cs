/*
 * Shows a paged list of contacts linked to the contact whose id arrives in the "ContactId"
 * argument. OnCreate reads that id, and OnCreateView builds the views, the adapter and a
 * pagination scroll listener. OnActivityCreated then loads page one through FetchOrgContacts and
 * GetOrgContacts, which replace the adapter's rows. Each LoadMoreEvent from the listener works out
 * the next page from the adapter's row count and appends it through GetNextOrgContacts. The
 * fragment and the listener each hold their own isLastPage, isLoading and total count, so both
 * fetch methods copy the fragment's values back into the listener and clear its serviceCalled flag
 * when they finish.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    public class OrgContactsFragment : Android.Support.V4.App.Fragment
    {
        #region Variables

        CrmService _crmService;

        /// <summary>
        /// Created in OnCreate and checked by no code in this class.
        /// </summary>
        System.Threading.CancellationTokenSource cts;
        System.Threading.CancellationToken ct;

        private string contactId;

        private RecyclerView rvList;
        private LinearLayoutManager mLayoutManager;
        private ProgressBar progressBar;
        private Dictionary<string, string> _params;
        private bool isLoading;
        private bool isLastPage;
        PaginationRVOnScrollListener onScrollListener;
        private int currentPage = PAGE_START;
        /// <summary>
        /// Nullable because it takes the server's Total as returned; Convert.ToInt32 turns null
        /// into 0 for the listener.
        /// </summary>
        private int? TOTAL_ITEMS = 0;
        private static int PAGE_START = 1;
        private LinearLayout linNoData;
        private TextView tvMesg;
        private List<Models.CrmContacts> lstContacts;
        private AdapterOrgContacts adapter;

        #endregion

        #region Life cycle

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;
            _crmService = CrmService.Instance;
            if (Arguments != null)
            {
                contactId = Arguments.GetString("ContactId");
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.recyclerview_layout1, container, false);
            // InitViews must run before SetIcons, which decorates tvMesg.
            InitViews(view);
            SetIcons();
            SetRecyclerviewLayoutManager();
            // The listener is built on mLayoutManager, so SetRecyclerviewLayoutManager has to run
            // first.
            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);
            if (onScrollListener != null)
            {
                // Seeds the listener with the fragment's current paging state; the fetch methods
                // overwrite these values later.
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;
                onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    // Sets only the fragment's flag; the listener's copy changes when
                    // GetNextOrgContacts pushes its state back.
                    isLoading = true;
                    // The next page is derived from the rows already shown; integer division drops
                    // the loading footer. With 10 contacts, with or without a footer, and a page
                    // size of 10: 10 / 10 + 1 = 2.
                    currentPage = (adapter.ItemCount / Constants.PAZE_SIZE_10) + 1;
                    // The Handler posts to the thread that raised the scroll event, and the
                    // request starts after Constants.HANDLER_DELAY.
                    new Android.OS.Handler().PostDelayed(async delegate
                    {
                        _params = _crmService.GetOrgContactListParams(currentPage, contactId);
                        await GetNextOrgContacts(_params);
                    }, Constants.HANDLER_DELAY);
                };
            }
            return view;
        }

        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Runs after OnCreateView, so the views, adapter and listener that the first load uses
            // already exist.
            await FetchOrgContacts();
        }

        #endregion

        #region Init

        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_layout1);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoRecords);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMsg);
            tvMesg.Text = GetString(Resource.String.nocontacts);
            progressBar = view.FindViewById<ProgressBar>(Resource.Id.pbLoading);
        }

        #endregion

        #region Methods

        #region Icons

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.fa_users_thin, Resource.Color.primary_text, IconSizes.ICON_24);
        }

        #endregion

        #region List manager

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
            rvList.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_gray)));
            adapter = new AdapterOrgContacts(Activity);
            rvList.SetAdapter(adapter);
        }

        #endregion

        #region Get Data

        /// <summary>
        /// Used only for the first page: it replaces every adapter row, where GetNextOrgContacts
        /// appends. A null or empty list shows the no-data layout and hides the RecyclerView.
        /// </summary>
        private void LoadOrgContacts(List<Models.CrmContacts> lstContacts)
        {
            progressBar.Visibility = ViewStates.Gone;
            if (lstContacts?.Count > 0)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;
                
                adapter.ClearAll();
                adapter.addAll(lstContacts);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        #endregion

        #region Get Crm Contacts

        /// <summary>
        /// Does nothing when contactId is blank, so the progress bar is never shown. Exceptions are
        /// caught here; GetOrgContacts already handles request errors itself.
        /// </summary>
        private async System.Threading.Tasks.Task FetchOrgContacts()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(contactId))
                {
                    progressBar.Visibility = ViewStates.Visible;
                    _params = _crmService.GetOrgContactListParams(PAGE_START, contactId);
                    await GetOrgContacts(_params);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fetches page one and decides from the server total whether a loading footer is needed
        /// for more pages.
        /// </summary>
        private async System.Threading.Tasks.Task GetOrgContacts(Dictionary<string, string> _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var contactRequest = await _crmService.GetOrgContactList(_params);
                    if (contactRequest != null)
                    {
                        lstContacts = contactRequest.Data;
                        TOTAL_ITEMS = contactRequest.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);
                        LoadOrgContacts(lstContacts);
                        // Lifted comparison: a null count or a null total gives false, which marks
                        // the last page. Example: 10 contacts returned with a total of 25 gives 10
                        // < 25, so a footer is added and isLastPage is false.
                        if (lstContacts?.Count < TOTAL_ITEMS)
                        {
                            // Added after LoadOrgContacts has filled the adapter, so the footer
                            // sits below the rows.
                            adapter.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                        onScrollListener.isLastPage = isLastPage;
                        onScrollListener.isLoading = isLoading;
                    }
                }
                catch (Exception ex)
                {
                    // The exception message is matched against status-code constants: 429 logs the
                    // user out, 404 shows a toast, and anything else shows a timeout toast.
                    progressBar.Visibility = ViewStates.Gone;
                    if(ex.Message.Equals(Constants.STATUS_CODE_429)) {
                        UserLogout.Logout(Activity);
                    } else if(ex.Message.Equals(Constants.STATUS_CODE_404)) {
                        MyToast.CustomToastShort(Activity,GetString(Resource.String.err404),Resource.Drawable.orange_500);
                    } else {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            // Cleared on every path, including failure and offline, once the request is over.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Appends one page to the rows already shown and sets the footer and last-page state for
        /// the next scroll.
        /// </summary>
        private async System.Threading.Tasks.Task GetNextOrgContacts(Dictionary<string, string> _params)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var contactRequest = await _crmService.GetOrgContactList(_params);
                    if (contactRequest != null)
                    {
                        lstContacts = contactRequest.Data;
                        TOTAL_ITEMS = contactRequest.Total;
                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        // The footer is removed before appending so new rows follow the existing
                        // ones and ItemCount below counts only contacts. Example: 10 rows plus a
                        // footer, page 2 returns 10 and the total is 25. Removing the footer
                        // leaves 10, adding gives 20, and 20 < 25 re-adds the footer. A third page
                        // of 5 makes 25, which is the last page.
                        adapter.removeLoadingFooter();
                        isLoading = false;

                        adapter.addAll(lstContacts);

                        if (adapter.ItemCount < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            isLastPage = false;
                        }
                        else
                        {
                            isLastPage = true;
                        }
                    }
                    else
                    {
                        // A null response ends the loading state but leaves isLastPage as it was.
                        adapter.removeLoadingFooter();
                        isLoading = false;
                    }
                    // Copies the updated flags to the listener so its next scroll check sees them.
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception ex)
                {
                    // Any failure removes the footer and clears loading, then maps the message to
                    // logout or a toast as in GetOrgContacts.
                    adapter.removeLoadingFooter();
                    isLoading = false;
                    if(ex.Message.Equals(Constants.STATUS_CODE_429)) {
                        UserLogout.Logout(Activity);
                    } else if(ex.Message.Equals(Constants.STATUS_CODE_404)) {
                        MyToast.CustomToastShort(Activity,GetString(Resource.String.err404),Resource.Drawable.orange_500);
                    } else {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                adapter.removeLoadingFooter();
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            onScrollListener.serviceCalled = false;
        }
        #endregion

        #endregion
    }
}
