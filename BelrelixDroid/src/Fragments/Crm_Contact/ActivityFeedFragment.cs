/*
 * Shows one contact's activity feed as a paged RecyclerView and opens the file attachments listed
 * in it. OnCreate reads the contact id from Arguments and makes a cancellation token that
 * OnDestroy cancels. OnCreateView builds the list and a PaginationRVOnScrollListener, then
 * OnActivityCreated loads page one through FetchActivityFeed and GetActivityFeed, which replace
 * the adapter's rows. Each LoadMoreEvent from the listener posts a delayed GetNextActivityFeed
 * call, which appends a page. Paging state lives in fragment fields and is copied onto the
 * listener after each request. Item taps go to ViewAttachment, which opens a file already in the
 * app's download folder or falls back to DownloadAttachment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Listeners;
using Belrelix.Droid.Utility;
using Belrelix.DTO;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Common;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    /// <summary>
    /// The adapter reports attachment taps through OnItemClickListener;
    /// SetRecyclerviewLayoutManager registers this fragment as that listener.
    /// </summary>
    public class ActivityFeedFragment : Android.Support.V4.App.Fragment, AdapterActivityFeed.OnItemClickListener
    {
        #region Variables

        /// <summary>
        /// First page number, used for the initial request; currentPage is recomputed from the row
        /// count on each load-more.
        /// </summary>
        private static int PAGE_START = 1;
        private int currentPage = PAGE_START;

        //Service 
        CrmService _crmService;
        /// <summary>
        /// A new source is made in each OnCreate and cancelled in OnDestroy; ct is its token,
        /// checked around the network call in DownloadAttachment.
        /// </summary>
        System.Threading.CancellationTokenSource cts;
        System.Threading.CancellationToken ct;

        //Params
        private string contactId;

        //RecyclerView variables
        RecyclerView rvList;
        LinearLayoutManager mLayoutManager;
        /// <summary>
        /// Request filter built by CrmService for a page number and contact id; it is rebuilt and
        /// overwritten before every request.
        /// </summary>
        ContactActivityParams actParams;

        //Pagination variables
        int? TOTAL_ITEMS = 0;
        /// <summary>
        /// Fragment-side copies of the paging state; the scroll listener keeps its own fields, so
        /// every change must be copied across, as the fetch methods do at their end.
        /// </summary>
        private bool isLoading = false;
        private bool isLastPage = false;
        private PaginationRVOnScrollListener onScrollListener;

        // Widgets
        LinearLayout linNoData;
        TextView tvMesg;

        //Collections
        List<ActFeed> lstActivityFeed = null;

        //Adatpers
        AdapterActivityFeed adapter;

        //Progressbars
        AlertDialog progressDialog;

        #endregion


        #region Constructors

        /// <summary>
        /// Android recreates fragments through this constructor, so the contact id has to arrive
        /// through Arguments rather than constructor parameters.
        /// </summary>
        public ActivityFeedFragment()
        {
            // Required empty public constructor
        }
        #endregion


        #region Lifecycle Methods

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;

            // Services
            _crmService = CrmService.Instance;

            // Without a ContactId argument contactId stays null, FetchActivityFeed makes no
            // request and the list stays empty.
            if (Arguments != null)
            {
                contactId = Arguments.GetString("ContactId");
            }
        }

        public override void OnDestroy()
        {
            // An attachment download in progress throws at its next ThrowIfCancellationRequested
            // check after this.
            cts?.Cancel();
            base.OnDestroy();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_recycler_view, container, false);

            // Order matters: InitViews must find tvMesg before SetIcons, and
            // SetRecyclerviewLayoutManager must create mLayoutManager and adapter before the
            // listener below is built.
            InitViews(view);
            SetIcons();
            SetRecyclerviewLayoutManager();


            onScrollListener = new PaginationRVOnScrollListener(mLayoutManager);
            rvList.AddOnScrollListener(onScrollListener);

            // Seeds the listener with the starting state (not last page, not loading, total 0);
            // the first fetch overwrites all three.
            onScrollListener.isLastPage = isLastPage;
            onScrollListener.isLoading = isLoading;
            onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);


            // isLoading is set here at once, but the listener's own copy is only updated when the
            // page request finishes.
            onScrollListener.LoadMoreEvent += (object sender, EventArgs e) =>
            {
                isLoading = true;

                // Same page maths as the posted jobs list: integer division drops the single
                // footer row, so 10 or 11 rows give page 2.
                currentPage = adapter.ItemCount / Constants.PAZE_SIZE_10 + 1;//Adding 1 as from 2 page index starts

                // A Handler made here binds to this thread's Looper; scroll callbacks run on the
                // main thread, so the posted action and its UI work run there too, after
                // Constants.HANDLER_DELAY.
                var mHandler = new Android.OS.Handler();
                Action myAction = async () =>
                {
                    // The filter is built when the delayed action runs, using the currentPage
                    // value set by the latest LoadMoreEvent.
                    actParams = _crmService.GetContactActFeedFilter(currentPage, contactId);
                    await GetNextActivityFeed(actParams);
                };
                mHandler.PostDelayed(myAction, Constants.HANDLER_DELAY);
            };

            return view;
        }

        
        #endregion


        #region Custom Methods

        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.rvList);

            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoData);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMesg);
            // Text for the empty state shown by LoadActivityFeed when no rows come back.
            tvMesg.Text = "No activities";
        }

        private void SetIcons()
        {
            FontIcons.SetDrawableTopIcon(Activity, tvMesg, Resource.String.fa_feed, Resource.Dimension.ts_mini, BelrelixEntity.IconSizes.ICON_24);
        }

        /// <summary>
        /// Set RecyclerView LayoutManager, adapter and its decoration
        /// </summary> 
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);

            DividerItemDecorator itemDecor = new DividerItemDecorator(ContextCompat.GetDrawable(Activity, Resource.Drawable.divider));
            rvList.AddItemDecoration(itemDecor);

            // The adapter is created once per view and lives as long as it; the fetch methods only
            // add or clear its rows.
            adapter = new AdapterActivityFeed(Activity, contactId);
            rvList.SetAdapter(adapter);
            adapter.SetItemClickListner(this);
        }

        /// <summary>
        /// Load Activity Feed records into Recyclerview if exist
        /// </summary>
        /// <param name="_lstActivityFeed"></param>
        private void LoadActivityFeed(List<ActFeed> _lstActivityFeed)
        {
            // The null-conditional makes a null list count as empty: null?.Count > 0 is false, so
            // the empty-state layout is shown.
            if (_lstActivityFeed?.Count > Constants.DEFAULT_ZERO)
            {
                linNoData.Visibility = ViewStates.Gone;
                rvList.Visibility = ViewStates.Visible;

                // Clearing first makes a first-page load replace earlier rows instead of appending
                // to them.
                adapter.ClearAll();
                adapter.addAll(_lstActivityFeed);
            }
            else
            {
                linNoData.Visibility = ViewStates.Visible;
                rvList.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// async void lifecycle override; it runs after OnCreateView, so the adapter and scroll
        /// listener used by the fetch already exist.
        /// </summary>
        public override async void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            await FetchActivityFeed();
        }

        /// <summary>
        /// Loads page one only when a contact id is present; any exception from the request is
        /// caught here, so none escapes to the async void caller.
        /// </summary>
        async Task FetchActivityFeed()
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(contactId))
                {
                    actParams = _crmService.GetContactActFeedFilter(PAGE_START, contactId);
                    await GetActivityFeed(actParams);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// On Item Click of Recyclerview
        /// </summary>
        /// <param name="item"></param>
        public void OnItemClick(View v, FileUploadAttribute item)
        {
            try
            {
                // ViewAttachment is async void, so exceptions raised after its first await do not
                // reach this catch.
                ViewAttachment(item);
            }
            catch(Exception ex)
            {

            }
        }
        #endregion


        #region Api Calls

        /// <summary>
        /// Get Activity Feed Api
        /// </summary>
        /// <param name="objActParams"></param>
        /// <returns></returns>
        private async Task GetActivityFeed(ContactActivityParams objActParams)
        {
            // When the host is unreachable no request is made; the else branch removes the footer
            // and shows the connection message instead.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var result = await _crmService.GetActivityFeed(objActParams);

                    if (result != null)
                    {
                        // The list is replaced with result.Data, which may be null; the later
                        // checks use ?. for that.
                        this.lstActivityFeed = result.Data;
                        // Total is int?; Convert.ToInt32 on a null total returns 0, so the
                        // listener then gets a count of 0.
                        TOTAL_ITEMS = result.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        LoadActivityFeed(lstActivityFeed);

                        // Lifted comparison: when the list or Total is null the result is false,
                        // so the page counts as the last one. Example: 10 rows with Total 25 adds
                        // the footer; 25 rows with Total 25 marks the last page.
                        if (lstActivityFeed?.Count < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            this.isLastPage = false;
                        }
                        else
                        {
                            this.isLastPage = true;
                        }
                        // Both flags are copied only when a result came back; a null result leaves
                        // the listener's flags as they were.
                        onScrollListener.isLastPage = this.isLastPage;
                        onScrollListener.isLoading = this.isLoading;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are told apart by comparing the exception message with status-code
                    // constants: STATUS_CODE_429 logs the user out, STATUS_CODE_404 shows a yellow
                    // icon toast, anything else the timeout toast.
                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.fa_exclamation_triangle), Resource.Color.YELLOW);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                // Refresh our footer
                adapter.removeLoadingFooter();
                // Clears the loading flag locally; the listener's copy is not updated on this
                // path.
                isLoading = false;
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);

            }
            // Reset on every path, whether the request succeeded, failed or was skipped for lack
            // of connection.
            onScrollListener.serviceCalled = false;
        }

        /// <summary>
        /// Get Next Activity Feed Api
        /// </summary>
        /// <param name="objActParams"></param>
        /// <returns></returns>
        private async Task GetNextActivityFeed(ContactActivityParams objActParams)
        {
            // Loads a later page and appends it to the rows already shown, unlike GetActivityFeed,
            // which replaces them.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    var result = await _crmService.GetActivityFeed(objActParams);

                    if (result != null)
                    {
                        // Data holds only the newly fetched page, so the field no longer matches
                        // the whole list shown.
                        this.lstActivityFeed = result.Data;
                        TOTAL_ITEMS = result.Total;

                        onScrollListener.getTotalPageCount = Convert.ToInt32(TOTAL_ITEMS);

                        // The footer comes off before the append so the new rows follow the old
                        // ones and ItemCount below counts data rows only.
                        adapter.removeLoadingFooter();
                        isLoading = false;
                        adapter.addAll(lstActivityFeed);

                        // Compares all rows shown so far, not just this page, with the total.
                        // Example: 20 rows shown plus 5 new with Total 25 gives 25 < 25 false, so
                        // this is the last page.
                        if (adapter.ItemCount < TOTAL_ITEMS)
                        {
                            adapter.addLoadingFooter();
                            this.isLastPage = false;
                        }
                        else
                        {
                            this.isLastPage = true;
                        }
                    }
                    else
                    {
                        // A null result only clears the footer and the loading flag; isLastPage
                        // keeps its earlier value.
                        adapter.removeLoadingFooter();
                        isLoading = false;
                    }
                    onScrollListener.isLastPage = this.isLastPage;
                    onScrollListener.isLoading = this.isLoading;
                }
                catch (Exception ex)
                {
                    // Refresh our footer
                    adapter.removeLoadingFooter();
                    isLoading = false;

                    if (ex.Message.Equals(Constants.STATUS_CODE_429))
                    {
                        UserLogout.Logout(Activity);
                    }
                    else if (ex.Message.Equals(Constants.STATUS_CODE_404))
                    {
                        MyToast.CustomToastShort(Activity, GetString(Resource.String.fa_info_circle), Resource.Color.YELLOW);
                    }
                    else
                    {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                // Refresh our footer
                adapter.removeLoadingFooter();
                isLoading = false;

                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
            // Reset on every path so the listener's request flag never stays set after this call.
            onScrollListener.serviceCalled = false;
        }


        /// <summary>
        /// On Attachment Icon Click, show progressbar and load attachment on fileshare either locally or by downloading
        /// </summary>
        /// <param name="item"></param>
        private async void ViewAttachment(FileUploadAttribute item)
        {
            // Id and name together form the cached file name, so the same attachment maps to the
            // same local file each time.
            string avAttachmentId = item.Id;
            string avAttachmentName = item.Name;

            // The dialog is kept in a field because DownloadAttachment dismisses it later on the
            // UI thread.
            progressDialog = AppHelper.CreateCustomProgressBar(Activity);
            AppHelper.ShowProgressDialog(progressDialog, Constants.LOADING);

            string extension = AttachmentsHelper.FileExtension(avAttachmentName);
            // If GetExternalFilesDir returns null, the ?. yields null and the concatenation gives
            // just "/download/".
            string directory = Context.GetExternalFilesDir(null)?.ToString() + "/download/";

            var docFolder = new Java.IO.File(directory);
            // Mkdir creates only the last folder and returns false when it already exists; the
            // result is not checked.
            docFolder.Mkdir();

            // Null when the name would resolve outside the folder; the download path then meets
            // the same null and throws.
            var outputFile = AttachmentFile(docFolder, avAttachmentId, avAttachmentName);

            // A file already on disk opens with no network call.
            if (outputFile != null && outputFile.Exists())
            {
                AppHelper.DismissProgressDialog(progressDialog);

                FileHelper.LoadAttachmentIS(Activity, outputFile, extension);
            }
            else
            {
                // The progress dialog stays visible until DownloadAttachment dismisses it on
                // success, error or offline.
                await DownloadAttachment(avAttachmentId, avAttachmentName);
            }
        }

        /// <summary>
        /// Local file for an attachment, or null if it would not lie inside the download folder
        /// </summary>
        private static Java.IO.File AttachmentFile(Java.IO.File docFolder, string docId, string docName)
        {
            // Builds docFolder/docId_docName; for example id "42" and name "a.pdf" give
            // ".../download/42_a.pdf".
            var file = new Java.IO.File(docFolder + "/" + string.Format("{0}{1}{2}", docId, "_", docName));
            // Adding the trailing slash stops a sibling folder matching the prefix:
            // ".../download2/x" does not start with ".../download/".
            string folderPath = docFolder.CanonicalPath.TrimEnd('/') + "/";
            // CanonicalPath resolves "." and ".." segments and links, so a name containing
            // "/../../" that climbs above the folder makes this return null.
            return file.CanonicalPath.StartsWith(folderPath, StringComparison.Ordinal) ? file : null;
        }

        /// <summary>
        /// Download Attachment API
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="docName"></param>
        /// <returns></returns>
        async Task DownloadAttachment(string docId, string docName)
        {
            // Offline, the else branch only looks for a cached copy of the file.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // Checked both before and after the network call; the token is cancelled when
                    // the fragment is destroyed.
                    ct.ThrowIfCancellationRequested();

                    var fileBytes = await _crmService.DownloadAttachmentViaUrl(docId);

                    // Checked again after the await because the fragment may have been destroyed
                    // while the bytes were downloading.
                    ct.ThrowIfCancellationRequested();

                    if (fileBytes != null)
                    {
                        string extension = AttachmentsHelper.FileExtension(docName);
                        // Same path rule as ViewAttachment, so a file saved here is found there on
                        // the next tap.
                        string directory = Context.GetExternalFilesDir(null)?.ToString() + "/download/";

                        var docFolder = new Java.IO.File(directory);
                        docFolder.Mkdir();

                        var outputFile = AttachmentFile(docFolder, docId, docName);

                        if (outputFile == null)
                        {
                            // Thrown into the catch below, which dismisses the dialog and shows a
                            // toast.
                            throw new IOException("Attachment path is outside the download folder");
                        }

                        // An existing file is not overwritten; both branches end by opening the
                        // file on the UI thread.
                        if (!outputFile.Exists())
                        {
                            // Writes the whole byte array in one call, then closes the stream
                            // before the file is opened.
                            Java.IO.FileOutputStream outStream = new Java.IO.FileOutputStream(outputFile);
                            outStream.Write(fileBytes);
                            outStream.Close();

                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);

                                FileHelper.LoadAttachmentIS(Activity, outputFile, extension);
                            });
                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);

                                FileHelper.LoadAttachmentIS(Activity, outputFile, extension);
                            });
                        }
                    }
                    else
                    {
                        // Empty download data also ends in the catch: dialog dismissed, toast
                        // shown.
                        throw new IOException("Attachment download returned no data");
                    }
                }
                catch (Exception ex)
                {
                    // ?. skips all UI work when the fragment has no Activity at that point.
                    Activity?.RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        // Unlike the feed requests, there is no separate 404 branch here; every
                        // message other than STATUS_CODE_429 shows the timeout toast.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(Activity);
                        }
                        else
                        {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // Runs on the UI thread because it both dismisses the dialog and may open the
                // file.
                Activity.RunOnUiThread(() =>
                {
                    //Load files from Android directory
                    string extension = AttachmentsHelper.FileExtension(docName);
                    string directory = Context.GetExternalFilesDir(null)?.ToString() + "/download/";

                    var docFolder = new Java.IO.File(directory);
                    docFolder.Mkdir();

                    var outputFile = AttachmentFile(docFolder, docId, docName);

                    if (outputFile != null && outputFile.Exists())
                    {
                        AppHelper.DismissProgressDialog(progressDialog);

                        FileHelper.LoadAttachmentIS(Activity, outputFile, extension);
                    }
                    else
                    {
                        // No cached copy and no connection: the dialog is closed and the
                        // connection message is shown.
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    }
                });
            }
        }

        #endregion
    }
}
