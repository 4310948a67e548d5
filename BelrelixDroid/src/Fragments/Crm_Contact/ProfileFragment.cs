/*
 * Shows one contact's profile as a list of CrmProfile rows built from a CrmContacts object passed
 * as JSON in the "ContactDetails" argument. "ContactId" is kept for deleting attachments and
 * reloading the details. Tapping an Attributes row opens it at once; other rows open a bottom
 * sheet offering download and delete. Opening a file goes through ViewAttachment, which uses a
 * copy already saved under the app's external "download" folder as "id_name". If there is no copy,
 * DownloadAttachment fetches the bytes, writes them and opens the file. A delete is confirmed in a
 * dialog, then sent with contactId and the row's SubTitle, and the list is rebuilt from freshly
 * fetched details. ViewAttachment creates and shows the shared progressDialog, and each branch of
 * DownloadAttachment dismisses it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Adapters.Crm_Contact;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Models.Contacts;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Java.IO;
using Newtonsoft.Json;
using Belrelix.Droid.Utility;
using static Android.App.Assist.AssistStructure;
using Android.Content;
using static Android.Support.V7.Widget.Helper.ItemTouchHelper;
using Android.Graphics;
using static Android.Support.V7.Widget.RecyclerView;
using SkiaSharp;
using Android.Media;
using Android.Content.PM;
using Android.Support.V7.Widget.Helper;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Fragments.Crm_Contact
{
    public class ProfileFragment : Android.Support.V4.App.Fragment, AdapterProfile.OnItemClickListener
    {
        #region Variables

        CrmService _crmService;

        System.Threading.CancellationTokenSource cts;
        System.Threading.CancellationToken ct;
        private string contactId;

        private RecyclerView rvList;
        private LinearLayoutManager mLayoutManager;
        private Models.CrmContacts contactDetails;
        private LinearLayout linNoData;
        private TextView tvMesg;
        private List<CrmProfile> ProfileList;
        private AdapterProfile adapter;

        LinearLayout lin_bottom_sheet_ViewAttachment;
        LinearLayout lin_bottom_sheet_DownloadAttachment;
        LinearLayout lin_bottom_sheet_SetAsResume;
        LinearLayout lin_bottom_sheet_Delete;

        ImageView ivView;
        ImageView ivDownload;
        ImageView ivResume;
        ImageView ivDelete;

        /// <summary>
        /// Held in a field so the negative button's handler can dismiss the dialog that
        /// CustomDialog created.
        /// </summary>
        AlertDialog dialog;
        /// <summary>
        /// Shared across calls: ViewAttachment replaces it and DownloadAttachment dismisses the
        /// current one from the UI thread.
        /// </summary>
        AlertDialog progressDialog;

        /// <summary>
        /// Copied from the contact and passed to DataHelper.GetCrmProfileList when building rows.
        /// </summary>
        bool isContact;

        #endregion

        #region Life cycle

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Starts as an empty object, so LoadProfileDetails gets a non-null contact even when
            // no details were passed.
            contactDetails = new Models.CrmContacts();
            ProfileList = new List<CrmProfile>();
            cts = new System.Threading.CancellationTokenSource();
            ct = cts.Token;
            _crmService = CrmService.Instance;
            if (Arguments != null)
            {
                contactId = Arguments.GetString("ContactId");
                var content = Arguments.GetString("ContactDetails");
                if(!string.IsNullOrWhiteSpace(content))
                {
                    // Deserialized only for non-blank content; otherwise the empty default above
                    // stays.
                    contactDetails = JsonConvert.DeserializeObject<Models.CrmContacts>(content);
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.recyclerview_layout1, container, false);
            InitViews(view);
            SetRecyclerviewLayoutManager();
            // The list is built from the argument data alone; opening the fragment makes no
            // network request.
            LoadProfileDetails(contactDetails);
            return view;
        }
        #endregion

        #region Init

        private void InitViews(View view)
        {
            rvList = view.FindViewById<RecyclerView>(Resource.Id.recyclerview_layout1);
            linNoData = view.FindViewById<LinearLayout>(Resource.Id.linNoRecords);
            tvMesg = view.FindViewById<TextView>(Resource.Id.tvMsg);
            tvMesg.Text = "No Contact details";
        }

        #endregion

        #region Methods

        #region List manager

        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new LinearLayoutManager(Activity);
            rvList.SetLayoutManager(mLayoutManager);
        }

        #endregion

        #region Get Data

        /// <summary>
        /// Builds the rows through DataHelper and, when there are any, installs a new adapter. A
        /// refresh after a delete therefore replaces the adapter rather than updating it. When the
        /// rebuilt list is empty, the RecyclerView keeps whatever adapter it already had.
        /// </summary>
        private void LoadProfileDetails(Models.CrmContacts contactDetails)
        {
            if (contactDetails != null)
            {
                isContact = contactDetails.IsContact;
                ProfileList = DataHelper.GetCrmProfileList(Activity, contactDetails, isContact);
                if (ProfileList?.Count > 0)
                {
                    adapter = new AdapterProfile(Activity, ProfileList);
                    rvList.SetAdapter(adapter);
                    // Registers this fragment so taps reach OnItemClick.
                    adapter.SetItemClickListner(this);
                }
            }
        }
        #region Attachment actions view,download and delete

        /// <summary>
        /// ItemType is compared with the integer value of CrmProfileType.Attributes. Exceptions
        /// from either branch are caught here.
        /// </summary>
        public void OnItemClick(View v, CrmProfile item)
        {
            try
            {
                if (item.ItemType == (int)CrmProfileType.Attributes)
                {
                    ViewAttachment(item);
                }
                else
                {
                    DialogAttachmentActions(item);
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Each call inflates a fresh sheet view, so click handlers do not pile up across openings.
        /// Only the download and delete rows are shown. Each handler captures this item and this
        /// sheet.
        /// </summary>
        private void DialogAttachmentActions(CrmProfile item)
        {
            BottomSheetDialog mBottomSheetDialog = new BottomSheetDialog(Activity);
            var mainView = Activity.LayoutInflater.Inflate(Resource.Layout.bottom_sheet_crm_attachments, null);
            mBottomSheetDialog.SetContentView(mainView);
            mBottomSheetDialog.Show();

            lin_bottom_sheet_ViewAttachment = (LinearLayout)mainView.FindViewById(Resource.Id.lin_bottom_sheet_ViewAttachment);
            lin_bottom_sheet_DownloadAttachment = (LinearLayout)mainView.FindViewById(Resource.Id.lin_bottom_sheet_DownloadAttachment);
            lin_bottom_sheet_SetAsResume = (LinearLayout)mainView.FindViewById(Resource.Id.lin_bottom_sheet_SetAsResume);
            lin_bottom_sheet_Delete = (LinearLayout)mainView.FindViewById(Resource.Id.lin_bottom_sheet_Delete);

            ivView = (ImageView)mainView.FindViewById(Resource.Id.ivView);
            ivDownload = (ImageView)mainView.FindViewById(Resource.Id.ivDownload);
            ivResume = (ImageView)mainView.FindViewById(Resource.Id.ivResume);
            ivDelete = (ImageView)mainView.FindViewById(Resource.Id.ivDelete);

            FontIcons.SetIconForImageView(Activity, ivView, Resource.String.fa_view, Resource.Color.icon_Size, IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivDownload, Resource.String.fa_download, Resource.Color.icon_Size, IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivResume, Resource.String.fa_addresscard, Resource.Color.icon_Size, IconSizes.ICON_24);
            FontIcons.SetIconForImageView(Activity, ivDelete, Resource.String.fa_layermin, Resource.Color.icon_Size, IconSizes.ICON_24);

            lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
            lin_bottom_sheet_ViewAttachment.Visibility = ViewStates.Gone;
            lin_bottom_sheet_DownloadAttachment.Visibility = ViewStates.Visible;
            lin_bottom_sheet_Delete.Visibility = ViewStates.Visible;

            lin_bottom_sheet_DownloadAttachment.Click += (sender, EventArgs) => DownloadAttachmentOnClick(sender, EventArgs, item, mBottomSheetDialog);
            lin_bottom_sheet_Delete.Click += (sender, EventArgs) => DeleteAttachmentOnClick(sender, EventArgs, item, mBottomSheetDialog);
        }

        private void DeleteAttachmentOnClick(object sender, EventArgs eventArgs, CrmProfile item, BottomSheetDialog mBottomSheetDialog)
        {
            try
            {
                // Closes the sheet before the confirmation dialog appears.
                if (mBottomSheetDialog.IsShowing)
                    mBottomSheetDialog.Dismiss();

                // The row's SubTitle is what is sent as the document id to delete.
                CustomDialog(GetString(Resource.String.delete_msg), GetString(Resource.String.yes), GetString(Resource.String.no), item.SubTitle);
            }
            catch (Exception ex)
            {

            }
        }

        private void DownloadAttachmentOnClick(object sender, EventArgs eventArgs, CrmProfile item, BottomSheetDialog mBottomSheetDialog)
        {
            try
            {
                if (mBottomSheetDialog.IsShowing)
                    mBottomSheetDialog.Dismiss();

                // Download reuses ViewAttachment, so it either opens a saved copy or downloads and
                // then opens.
                ViewAttachment(item);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Picks the id and file name from the row. With an Id, the id is Id and the name is
        /// SubTitle; without one, SubTitle is the id and Title the name. Example: Id "a1" and
        /// SubTitle "cv.pdf" give "&lt;external files&gt;/download/a1_cv.pdf". The same name is
        /// rebuilt in DownloadAttachment, so both must stay in step.
        /// </summary>
        private async void ViewAttachment(CrmProfile item)
        {
            string Id, Name;
            if (!string.IsNullOrWhiteSpace(item.Id))
            {
                Id = item.Id;
                Name = item.SubTitle;
            }
            else
            {
                Id = item.SubTitle;
                Name = item.Title;
            }
            progressDialog = AppHelper.CreateCustomProgressBar(Activity);
            AppHelper.ShowProgressDialog(progressDialog, Constants.LOADING);
            string mFileForamt = AttachmentsHelper.FileExtension(Name);
            string path = Context.GetExternalFilesDir(null) + "/download/";
            Java.IO.File folder = new Java.IO.File(path);
            // Mkdir creates only the last directory in the path and returns false when it already
            // exists.
            folder.Mkdir();
            Java.IO.File outputFile = new Java.IO.File(folder + "/" + string.Format("{0}{1}{2}", Id, "_", Name));
            // A saved copy is opened directly and the progress dialog is closed; otherwise
            // DownloadAttachment takes over and dismisses it.
            if (outputFile.Exists())
            {
                AppHelper.DismissProgressDialog(progressDialog);
                FileHelper.LoadAttachmentIS(Activity, outputFile, mFileForamt);
            }
            else
            {
                await DownloadAttachment(Id, Name);
            }
        }

        /// <summary>
        /// Not cancelable, so the dialog closes only through its buttons. The positive button
        /// deletes the document id passed in.
        /// </summary>
        private void CustomDialog(string message, string positiveBtnText, string negativeBtnText, string docId)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity, Resource.Style.BelrelixCustomAlertDialogStyle);
            builder.SetMessage(message);
            builder.SetCancelable(false);
            builder.SetPositiveButton(positiveBtnText, async (senderAlert, args) =>
            {
                await DeleteAttachment(docId);
            });
            builder.SetNegativeButton(negativeBtnText, (senderAlert, args) =>
            {
                if (dialog != null)
                    dialog.Dismiss();
            });
            dialog = builder.Create();
            dialog.Show();
            // Button colours are set after Show because AlertDialog creates its buttons only when
            // shown.
            dialog.GetButton((int)DialogButtonType.Negative).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.cool_gray_500));
            dialog.GetButton((int)DialogButtonType.Positive).SetTextColor(CustomColor.GetColor(Activity, Resource.Color.primary_red));
        }

        /// <summary>
        /// Reloads the contact after a delete and rebuilds the list through LoadProfileDetails.
        /// Cancellation checks before and after the await raise an exception, which the catch turns
        /// into a toast.
        /// </summary>
        private async System.Threading.Tasks.Task GetContactDetails(string id)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var contactResponse = await _crmService.GetContactDetails(id);

                    ct.ThrowIfCancellationRequested();

                    if (contactResponse != null)
                    {
                        LoadProfileDetails(contactResponse);
                    }
                }
                catch (Exception ex)
                {
                    if(ex.Message.Equals(Constants.STATUS_CODE_429)) {
                        UserLogout.Logout(Activity);
                    } else {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Deletes one document from the contact in contactId. A non-null response shows a success
        /// toast and then refetches the details so the removed row disappears.
        /// </summary>
        private async System.Threading.Tasks.Task DeleteAttachment(string docId)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var deleteResponse = await _crmService.DeleteAttachment(contactId, docId);

                    ct.ThrowIfCancellationRequested();

                    if (deleteResponse != null)
                    {
                        MyToast.CustomToastShort(Activity, "Success - File Deleted",Resource.Drawable.green_700);
                        await GetContactDetails(contactId);
                    }
                }
                catch (Exception ex)
                {
                    if(ex.Message.Equals(Constants.STATUS_CODE_429)) {
                        UserLogout.Logout(Activity);
                    } else {
                        MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    }
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }

        /// <summary>
        /// Fetches the document bytes and saves them under the same "id_name" path that
        /// ViewAttachment checks, then opens the file. The progress dialog is dismissed on the UI
        /// thread in every branch, including errors.
        /// </summary>
        private async System.Threading.Tasks.Task DownloadAttachment(string docId, string docName)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var response = await _crmService.DownloadAttachmentViaUrl(docId);

                    ct.ThrowIfCancellationRequested();

                    if (response != null)
                    {
                        var mFileForamt = AttachmentsHelper.FileExtension(docName);
                        string path = Context.GetExternalFilesDir(null) + "/download/";
                        Java.IO.File folder = new Java.IO.File(path);
                        folder.Mkdir();
                        Java.IO.File outputFile = new Java.IO.File(folder + "/" + string.Format("{0}{1}{2}", docId, "_", docName));
                        // Checked again because a copy may have been saved since ViewAttachment
                        // looked; an existing file is opened without being overwritten.
                        if (!outputFile.Exists())
                        {
                            var fos = new FileOutputStream(outputFile);
                            fos.Write(response);
                            fos.Close();
                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(Activity, outputFile, mFileForamt);
                            });

                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(Activity, outputFile, mFileForamt);
                            });
                        }
                    }
                    else
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                        });
                    }
                }
                catch (Exception ex)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        if(ex.Message.Equals(Constants.STATUS_CODE_429)) {
                            UserLogout.Logout(Activity);
                        } else {
                            MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // Offline, a saved copy can still be opened; only when none exists does the
                // connection message appear.
                Activity.RunOnUiThread(() =>
                {
                    var mFileForamt = AttachmentsHelper.FileExtension(docName);
                    string path = Context.GetExternalFilesDir(null) + "/download/";
                    Java.IO.File folder = new Java.IO.File(path);
                    folder.Mkdir();
                    Java.IO.File outputFile = new Java.IO.File(folder + "/" + string.Format("{0}{1}{2}", docId, "_", docName));
                    if (outputFile.Exists())
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        FileHelper.LoadAttachmentIS(Activity, outputFile, mFileForamt);
                    }
                    else
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
                    }
                });
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
