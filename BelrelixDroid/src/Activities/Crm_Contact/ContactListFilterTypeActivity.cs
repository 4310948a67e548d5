/*
 * Lets the user pick values for one contact filter category, either tags or a single attribute
 * type, from buckets passed as JSON in the launching intent. The choice is written back into the
 * contact aggregate filter, which is kept as JSON in preferences. OnCreate reads that stored
 * filter, decides tags versus attribute from the first bucket, and fills the adapter through
 * LoadFilterList, pre-checking buckets already present in the stored filter. Scrolling to the end
 * raises the listener's load-more event, which enlarges the requested bucket count in the filter
 * and refetches through GetAggregates; that rebuilds the adapter and keeps checked items. Leaving
 * by back, toolbar navigation or the floating button runs ApplyFilterLogic, which replaces this
 * category's filter group with one built from the selection, while the clear-all menu item removes
 * that group.
 */
using System;
using System.Threading;using System.Threading.Tasks;using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using BelrelixAndroid.AndroidHelpers;
using Belrelix.Droid.AndroidHelpers;

using Belrelix.Droid.Listeners;
using Belrelix.Entities;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Services;
using Belrelix.Models.Aggregates;
using Belrelix.Helpers;
using Belrelix.DTO.Aggregates;
using Belrelix.Droid.Utility;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Belrelix.Droid.Activities.Crm_Contact
{
    /// <summary>
    /// Declaring orientation and screen size changes stops Android from recreating the activity for
    /// them, so the loaded buckets, selection and page size are not rebuilt from the intent.
    /// </summary>
    [Activity(Label = "Filter", Theme = "@style/AppTheme", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize), ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class ContactListFilterTypeActivity : AppCompatActivity
    {
        /// <summary>
        /// Shared CRM service instance, used only by GetAggregates to fetch larger bucket lists.
        /// </summary>
        CrmService _crmService;

        /// <summary>
        /// Created in OnCreate; GetAggregates checks its token before and after the network call,
        /// so a cancelled token makes it throw into its error handling.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;

        Toolbar toolbar;
        RecyclerView rvFilter;
        FloatingActionButton fabFilter;
        /// <summary>
        /// Public and static, reassigned each time OnPrepareOptionsMenu runs, and hidden by the
        /// clear-all handler after it clears the checks.
        /// </summary>
        public static IMenuItem menuClearAll;
        LinearLayout linNoData;
        TextView tvMesg;

        /// <summary>
        /// Bucket count for the next load-more request. It starts at PAZE_SIZE_20 and grows by 10
        /// after each load that reports more pages, because each request refetches the list from
        /// the start rather than a next slice.
        /// </summary>
        int pageSize = Constants.PAZE_SIZE_20;
        /// <summary>
        /// Comes first from the intent's BucketData and then from each GetAggregates response; it
        /// decides whether a loading footer is added and pageSize grows.
        /// </summary>
        bool HasMorePages;

        /// <summary>
        /// isLastPage and isLoading are plain bools copied into the scroll listener, so each change
        /// must be pushed to it again, as LoadFilterList and GetAggregates do at their ends.
        /// </summary>
        bool isLastPage = false;
        bool isLoading;

        List<Bucket> bucketList;
        /// <summary>
        /// Buckets from the latest GetAggregates response, which replace the whole displayed list.
        /// </summary>
        List<Bucket> nextbucketList;
        AdapterFilter adapterFilter;

        LinearLayoutManager mLayoutManager;
        PaginationRVOnScrollListener_v2 onScrollListener;

        /// <summary>
        /// Set to "Tags" only for the tag category and left null for an attribute category; every
        /// tag/attribute branch below tests it.
        /// </summary>
        string Type;
        /// <summary>
        /// Id of the attribute type, read from the first bucket; it is the value of the
        /// Attributes.TypeId condition and also becomes currentKey.
        /// </summary>
        string attributeTypeId;

        /// <summary>
        /// Key of this category in the aggregate response dictionary: "$Tags._id" for tags or the
        /// attribute type id. For attributes it also selects the nested filter whose size load-more
        /// raises.
        /// </summary>
        string currentKey;
        /// <summary>
        /// Whole contact filter read from preferences. ApplyFilterLogic and
        /// RemoveSelectedItemsAndSaveJson edit its Filters list and save it back, and load-more
        /// edits its sizes before sending it.
        /// </summary>
        AggregateFilter aggregateParams;
        BucketData bucketData;
        /// <summary>
        /// Flattened conditions of the stored groups for this category, used to pre-check buckets
        /// and to decide whether clear-all is shown.
        /// </summary>
        List<FilterPOV_VM> lstSelectedItems;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_contact_list_filter);

            InitViews();
            ClickListeners();
            _crmService = CrmService.Instance;

            cts = new CancellationTokenSource();
            ct = cts.Token;

            // Starts empty so the checks below have a list even without extras; replaced by the
            // intent's buckets when they are present.
            bucketList = new List<Bucket>();

            // The stored filter is expected here with a Filters list, since both branches below
            // read aggregateParams.Filters directly.
            aggregateParams = JsonConvert.DeserializeObject<AggregateFilter>(XamEssentialsPreference.ContactsAggregateJson);

            if (Intent.Extras != null)
            {
                // The caller passes the current buckets of one category as JSON under
                // "BucketData", together with whether more pages exist.
                var bucketsString = Intent.GetStringExtra("BucketData");
                bucketData = JsonConvert.DeserializeObject<BucketData>(bucketsString);

                if (bucketData != null)
                {
                    bucketList = bucketData.Bucket;
                    HasMorePages = bucketData.HasMorePages;
                }

                if (bucketList?.Count > 0)
                {
                    // ToList forces the lazy Select to run, so every bucket's Selected is cleared
                    // before pre-checking; the returned list itself is discarded.
                    bucketList.Select(c => { c.Selected = false; return c; }).ToList();

                    // A blank DisplayName on the first bucket marks the list as tags; otherwise it
                    // is an attribute type whose title and id come from that first bucket.
                    if (string.IsNullOrWhiteSpace(bucketList[0].DisplayName))
                    {
                        Type = "Tags";
                        Title = Type;
                        currentKey = "$Tags._id";

                        // Takes every condition of each stored group that has at least one
                        // Tags.Name entry; for example, a group with Tags.Name equals A and equals
                        // B yields both conditions.
                        lstSelectedItems = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "Tags.Name")).SelectMany(p => p).ToList();

                    }
                    else
                    {
                        Title = bucketList[0].Name;
                        attributeTypeId = bucketList[0].Id;

                        currentKey = attributeTypeId;

                        // For attributes this picks up only the groups of this attribute type, and
                        // also keeps the TypeId entry itself, whose value is the type id rather
                        // than a display name.
                        lstSelectedItems = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "Attributes.TypeId" && s.Value == attributeTypeId)).SelectMany(p => p).ToList();
                    }
                }

                /// set layout mannager on recyclerview
                SetRecyclerviewLayoutManager();
                /// on scroll
                onScrollListener = new PaginationRVOnScrollListener_v2(mLayoutManager);
                rvFilter.AddOnScrollListener(onScrollListener);

                // Runs after the adapter and the scroll listener exist, since LoadFilterList fills
                // the adapter and writes the listener's paging flags.
                LoadFilterList(bucketList);
            }

            // Null when the activity started without extras, in which case no paging is wired.
            if (onScrollListener != null)
            {
                onScrollListener.isLastPage = isLastPage;
                onScrollListener.isLoading = isLoading;


                // Runs at the end of the list: it marks loading, then after HANDLER_DELAY raises
                // the requested size for this category and refetches with the whole stored filter.
                onScrollListener.LoadMoreEvent += (sender, e) =>
                {
                    isLoading = true;

                    new Handler().PostDelayed(async () =>
                    {
                        if (aggregateParams != null)
                        {
                            if (!string.IsNullOrWhiteSpace(Type) && Type == "Tags")
                            {
                                // The tag category sizes the first aggregate entry.
                                aggregateParams.Aggregates[0].Size = pageSize;
                            }
                            else
                            {
                                // Attributes size only the nested filter whose PropertyTerm equals
                                // the attribute type id, so other attribute types keep their own
                                // size.
                                var obj = aggregateParams.Nested.NestedFilters.Where(s => s.PropertyTerm == currentKey).FirstOrDefault();
                                obj.Size = pageSize;
                            }
                            await GetAggregates(aggregateParams);
                        }

                    }, Constants.HANDLER_DELAY);
                };
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_jobs_filter, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // Looked up again on every prepare, which also refreshes the static field.
            menuClearAll = menu.FindItem(Resource.Id.action_clearAll);

            // Visible only when the stored filter held conditions for this category when OnCreate
            // ran.
            if (lstSelectedItems?.Count > 0)
            {
                menuClearAll.SetVisible(true);
            }
            else
            {
                menuClearAll.SetVisible(false);
            }
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_clearAll:

                    // Clears the checks in the adapter and immediately deletes this category's
                    // group from the stored JSON, so clear-all takes effect without pressing
                    // apply.
                    if (adapterFilter != null)
                    {
                        var selectedItems = adapterFilter.GetCheckedItems();
                        // When no bucket is checked nothing changes and the item stays visible.
                        if (selectedItems?.Count > 0)
                        {
                            foreach (var i in selectedItems)
                            {
                                i.Selected = false;
                            }

                            adapterFilter.NotifyDataSetChanged();
                            RemoveSelectedItemsAndSaveJson();

                            menuClearAll.SetVisible(false);
                        }
                    }

                    return true;
            }
            // Any other menu item is reported as not handled.
            return false;
        }

        public override void OnBackPressed()
        {
            // OnBackPres saves the filter, sets the result and finishes; the base call then runs
            // as well.
            OnBackPres();
            base.OnBackPressed();
        }

        private void InitViews()
        {
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back);

            // Toolbar back saves and closes the same way as the hardware back key.
            toolbar.NavigationClick += (object o, Toolbar.NavigationClickEventArgs e) =>
            {
                OnBackPres();
            };

            rvFilter = FindViewById<RecyclerView>(Resource.Id.rv_contact_filter);
            fabFilter = FindViewById<FloatingActionButton>(Resource.Id.fab_contact_Filter);
            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = FindViewById<TextView>(Resource.Id.tvMesg);

            tvMesg.Text = "No Data";
        }

        void OnBackPres()
        {


            // If applying the filter throws, the exception is swallowed, and SetResult and Finish
            // are not reached.
            try
            {
                ApplyFilterLogic();

                var intent = new Intent();
                // CloseFilter is returned to the caller in the result intent with Result.Ok.
                intent.PutExtra("CloseFilter", true);
                SetResult(Result.Ok, intent);
                Finish();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// click listeners
        /// </summary>
        private void ClickListeners()
        {
            fabFilter.Click += ApplyJobFilterClick;

            FontIcons.SetFabImageDrawable(this, fabFilter, Resource.String.ic_right_24dp, Resource.Color.black, BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// set recyclerview layout manager
        /// </summary>
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(this);
            rvFilter.SetLayoutManager(mLayoutManager);
            rvFilter.AddItemDecoration(new DividerItemDecorator(Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.divider)));

            // //initilize adapter
            adapterFilter = new AdapterFilter(this, Type);
            rvFilter.SetAdapter(adapterFilter);

        }

        private void ApplyJobFilterClick(object sender, EventArgs e)
        {
            ApplyFilterLogic();
            // These static flags, not an activity result, tell the contact list to reload with a
            // filter applied.
            Constants.ReloadContactList = true;
            Constants.FilterAppliedContactList = true;
            Finish();
        }

        /// <summary>
        /// send Job Filter POV
        /// </summary>
        private void ApplyFilterLogic()
        {
            // Checked buckets from the adapter; a null or empty list leads to removing this
            // category's group instead of building one.
            List<Bucket> list = adapterFilter.GetSelectedItems();

            if (!string.IsNullOrWhiteSpace(Type) && Type.Equals("Tags"))
            {
                if (list?.Count > 0)
                {
                    FilterVM filter = new FilterVM();
                    // Tag conditions share one group with "or" logic; for example, tags A and B
                    // give Tags.Name equals A and Tags.Name equals B in that group.
                    filter.Logic = "or";

                    List<FilterPOV_VM> filters = new List<FilterPOV_VM>();

                    List<string> selectedTags = list.Select(t => t.Name).ToList();

                    foreach (var tag in selectedTags)
                    {
                        FilterPOV_VM filterPov = new FilterPOV_VM();
                        filterPov.Property = "Tags.Name";
                        filterPov.Operator = "equals";
                        filterPov.Value = tag;

                        filters.Add(filterPov);
                    }

                    filter.Filters = filters;

                    // Old tag groups are identified by their inner lists, and RemoveAll matches
                    // those lists by reference, so exactly the stored groups are dropped before
                    // the new group is appended at the end.
                    var addedTags = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s => s.Property == "Tags.Name")).ToList();

                    aggregateParams.Filters.RemoveAll(item => addedTags.Contains(item.Filters));
                    aggregateParams.Filters.Add(filter);

                    // Only the stored JSON changes here; no request is sent from this method.
                    XamEssentialsPreference.ContactsAggregateJson = JsonConvert.SerializeObject(aggregateParams).ToString();

                }
                else
                {
                    RemoveSelectedItemsAndSaveJson();
                }
            }
            else
            {
                if (list?.Count > 0)
                {
                    FilterVM filter = new FilterVM();
                    // An attribute group uses "and" logic and starts with the type id condition,
                    // then one Attributes.Value condition per checked bucket's DisplayName; for
                    // example, type T with X and Y gives TypeId equals T, Value equals X, Value
                    // equals Y.
                    filter.Logic = "and";

                    List<FilterPOV_VM> filters = new List<FilterPOV_VM>();

                    var typeFilter = new FilterPOV_VM { Property = "Attributes.TypeId", Operator = "equals", Value = attributeTypeId };
                    filters.Add(typeFilter);
                    foreach (var valueFilter in list)
                    {
                        typeFilter = new FilterPOV_VM
                        {
                            Property = "Attributes.Value",
                            Operator = "equals",
                            Value = valueFilter.DisplayName
                        };
                        filters.Add(typeFilter);
                    }

                    filter.Filters = filters;

                    // Only groups that carry TypeId equal to this attribute type are replaced, so
                    // tag groups and other attribute types stay untouched.
                    var addedItems = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s =>
                        (s.Property == "Attributes.TypeId" && s.Value == attributeTypeId))).ToList();

                    aggregateParams.Filters.RemoveAll(item => addedItems.Contains(item.Filters));
                    aggregateParams.Filters.Add(filter);

                    XamEssentialsPreference.ContactsAggregateJson = JsonConvert.SerializeObject(aggregateParams).ToString();

                }
                else
                {
                    RemoveSelectedItemsAndSaveJson();
                }
            }
        }

        /// <summary>
        /// Deletes this category's stored groups without adding a new one, using the same matching
        /// as ApplyFilterLogic, then saves; used when nothing is selected and by clear-all.
        /// </summary>
        private void RemoveSelectedItemsAndSaveJson()
        {
            if (!string.IsNullOrWhiteSpace(Type) && Type.Equals("Tags"))
            {
                var addedTags = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s =>
                                    (s.Property == "Tags.Name"))).ToList();
                aggregateParams.Filters.RemoveAll(item => addedTags.Contains(item.Filters));

                XamEssentialsPreference.ContactsAggregateJson = JsonConvert.SerializeObject(aggregateParams).ToString();
            }
            else
            {
                var addedItems = aggregateParams.Filters.Select(r => r.Filters).Where(p => p.Any(s =>
                               (s.Property == "Attributes.TypeId" && s.Value == attributeTypeId))).ToList();
                aggregateParams.Filters.RemoveAll(item => addedItems.Contains(item.Filters));

                XamEssentialsPreference.ContactsAggregateJson = JsonConvert.SerializeObject(aggregateParams).ToString();
            }
        }

        /// <summary>
        /// Fills the adapter with the given buckets, checks those matching lstSelectedItems, and
        /// sets up paging; a null or empty list shows the no-data view instead.
        /// </summary>
        private void LoadFilterList(List<Bucket> bucketList)
        {
            if (bucketList?.Count > 0)
            {
                linNoData.Visibility = Android.Views.ViewStates.Gone;
                rvFilter.Visibility = Android.Views.ViewStates.Visible;

                adapterFilter.ClearAll();
                adapterFilter.addAll(bucketList);

                if (lstSelectedItems?.Count > 0)
                {
                    // Each bucket is compared with each stored condition: tags by Name, attributes
                    // by DisplayName, both against the condition's Value.
                    foreach (var item in bucketList)
                    {
                        for (int i = 0; i < lstSelectedItems.Count; i++)
                        {
                            if (!string.IsNullOrWhiteSpace(Type) && Type.Equals("Tags"))
                            {
                                if (item.Name == lstSelectedItems[i].Value)
                                {
                                    item.Selected = true;
                                }
                            }
                            else if (item.DisplayName == lstSelectedItems[i].Value)
                            {
                                item.Selected = true;
                            }
                        }
                    }
                    adapterFilter.NotifyDataSetChanged();
                }

                if (HasMorePages)
                {
                    isLastPage = false;
                    adapterFilter.addLoadingFooter();
                    // With more pages, the footer shows loading, and the next request asks for 10
                    // more buckets than this load did.
                    pageSize += 10;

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
                linNoData.Visibility = Android.Views.ViewStates.Visible;
                rvFilter.Visibility = Android.Views.ViewStates.Gone;
                // Title is "Tags" or the attribute type name, giving for example "No Tags".
                tvMesg.Text = "No " + Title;
            }
        }

        /// <summary>
        /// Refetches this category's buckets using the enlarged sizes in the given filter and
        /// rebuilds the list; when the host is unreachable it only shows a toast.
        /// </summary>
        async Task GetAggregates(AggregateFilter _aggregateParams)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // The loading footer added after the previous load is removed before the
                    // request, and the local loading flag is cleared.
                    if (adapterFilter.isLoading == true)
                    {
                        adapterFilter.removeLoadingFooter();
                        isLoading = false;
                    }

                    ct.ThrowIfCancellationRequested();
                    Dictionary<string, BucketData> bucketData = await _crmService.GetAggregates(_aggregateParams);
                    ct.ThrowIfCancellationRequested();

                    // The response is keyed per category; if currentKey is absent the list stays
                    // as it was and only the paging flags are pushed to the listener.
                    if (bucketData != null && bucketData.ContainsKey(currentKey))
                    {
                        var bData = bucketData[currentKey];

                        nextbucketList = bData.Bucket;

                        HasMorePages = bData.HasMorePages;

                        // Checked items are read before the adapter is replaced, so they can be
                        // matched by Name (tags) or DisplayName (attributes) onto the new buckets
                        // and survive the reload.
                        var checkedItems = adapterFilter.GetSelectedItems();
                        if (nextbucketList?.Count > 0)
                        {
                            rvFilter.Visibility = Android.Views.ViewStates.Visible;
                            linNoData.Visibility = Android.Views.ViewStates.Gone;

                            // A fresh adapter replaces the old one because the response holds the
                            // whole list from the start, not just the new page.
                            adapterFilter = new AdapterFilter(this, Type);
                            rvFilter.SetAdapter(adapterFilter);

                            adapterFilter.addAll(nextbucketList);
                            adapterFilter.NotifyDataSetChanged();

                            if (checkedItems?.Count > 0)
                            {
                                for (int i = 0; i < nextbucketList.Count; i++)
                                {
                                    for (int j = 0; j < checkedItems.Count; j++)
                                    {
                                        // Same matching as LoadFilterList, Name for tags and
                                        // DisplayName for attributes, here against the buckets
                                        // checked before the reload.
                                        if ((!string.IsNullOrWhiteSpace(Type) && Type.Equals("Tags")) ? nextbucketList[i].Name == checkedItems[j].Name : nextbucketList[i].DisplayName == checkedItems[j].DisplayName)
                                        {
                                            nextbucketList[i].Selected = true;
                                        }
                                    }
                                }
                                adapterFilter.NotifyDataSetChanged();
                            }

                            if (HasMorePages == true)
                            {
                                // Keeps paging open: the footer shows, and the next load-more will
                                // ask for 10 more buckets.
                                adapterFilter.addLoadingFooter();
                                isLastPage = false;
                                pageSize += 10;
                            }
                            else
                            {
                                isLastPage = true;
                            }

                        }
                        else
                        {
                            // An empty response hides the list and shows the no-data view, keeping
                            // its current message.
                            rvFilter.Visibility = Android.Views.ViewStates.Gone;
                            linNoData.Visibility = Android.Views.ViewStates.Visible;
                        }
                    }

                    // Pushed even when the key was missing, so the listener sees the loading flag
                    // reset above.
                    onScrollListener.isLastPage = isLastPage;
                    onScrollListener.isLoading = isLoading;
                }
                catch (Exception ex)
                {
                    // An exception whose message equals STATUS_CODE_429 logs the user out; any
                    // other failure, including cancellation, only shows the timeout toast.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(this);
                    }
                    else
                    {
                        MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(this, Constants.CONNECTION_MESG);
            }
        }
    }
}
