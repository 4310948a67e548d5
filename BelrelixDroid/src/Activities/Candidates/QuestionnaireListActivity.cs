/*
 * Shows a candidate's questionnaire attachments, passed in as JSON, and lets the user open or
 * download each one. OnCreate deserializes the list, and LoadQuestionnaireList binds it to the
 * recycler view or shows the empty panel. A tapped item opens a bottom sheet. Its View row opens a
 * cached copy under the app's external files download folder, or fetches the file through
 * DocumentService on a background task. Its Download row hands the document to the browser. The
 * progress dialog, cancellation token and downloaded bytes are fields shared by the click handler
 * and the background download, which posts its UI changes back with RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Support.V4.Content;
using Belrelix.Droid.Adapters.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Helpers;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using Belrelix.Services;
using BelrelixAndroid.AndroidHelpers;
using Newtonsoft.Json;
using Constants = Belrelix.Constants;
using Exception = System.Exception;

namespace Belrelix.Droid.Activities.Candidates
{
    /// <summary>
    /// The activity is portrait-only, and orientation and screen-size changes do not recreate it,
    /// so the fields below survive rotation.
    /// </summary>
    [Activity(Label = "Questionnaires", Theme = "@style/AppTheme", ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), ScreenOrientation = ScreenOrientation.Portrait)]
    public class QuestionnaireListActivity : AppCompatActivity, AdapterQuestionnaire.OnItemClickListener
    {
        private Android.Support.V7.Widget.Toolbar toolbar;

        private Android.Support.V7.Widget.RecyclerView rvQuestionnaire;
        private Android.Support.V7.Widget.LinearLayoutManager mLayoutManager;
        private LinearLayout linNoData;

        private TextView tvNoDataMessage;

        /// <summary>
        /// Deserialized from the QuestionList extra and stays empty when no extras arrive; the JSON
        /// literal null yields null, which LoadQuestionnaireList treats as no data.
        /// </summary>
        private List<CandidateQuestion> QuestionnaireList ;

        private AdapterQuestionnaire adapterQuestionnaire;

        /// <summary>
        /// These sheet rows are reassigned each time DialogAttachmentActions builds a new sheet.
        /// </summary>
        private LinearLayout lin_bottom_sheet_ViewAttachment;
        private LinearLayout lin_bottom_sheet_DownloadAttachment;
        private LinearLayout lin_bottom_sheet_SetAsResume;
        private LinearLayout lin_bottom_sheet_Delete;


        private ImageView ivView;
        private ImageView ivDownload;

        /// <summary>
        /// Its token is passed to Task.Run and checked before and after the download in
        /// DownloadAttachmentInternalStorage.
        /// </summary>
        private CancellationTokenSource cts;
        private CancellationToken ct;
        private DocumentService _documentService;
        /// <summary>
        /// Created anew on each view request in ViewAttachmentONClick and dismissed by whichever
        /// branch ends that request, on the UI thread when the branch runs in the background task.
        /// </summary>
        private Android.Support.V7.App.AlertDialog progressDialog;

        /// <summary>
        /// Holds the most recently downloaded attachment bytes, which
        /// DownloadAttachmentInternalStorage writes to the cache file.
        /// </summary>
        private byte[] arrAttachment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Recyclerview_screen);
            InitViews();
            SetRecyclerviewLayoutManager();
            cts = new CancellationTokenSource();
            ct = cts.Token;
            _documentService = DocumentService.Instance;
            QuestionnaireList = new List<CandidateQuestion>();
            arrAttachment = null;

            if (Intent.Extras != null)
            {
                string QuestionList = Intent.Extras.GetString("QuestionList");
                QuestionnaireList = JsonConvert.DeserializeObject<List<CandidateQuestion>>(QuestionList);
            }
            LoadQuestionnaireList(QuestionnaireList);
        }

        private void InitViews()
        {
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_green_18dp);

            toolbar.NavigationClick += (object o, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e) =>
            {
                this.Finish();
            };


            rvQuestionnaire = FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.rv_list);

            linNoData = FindViewById<LinearLayout>(Resource.Id.linNoData);

            tvNoDataMessage = FindViewById<TextView>(Resource.Id.tvNoDataMessage);

            tvNoDataMessage.Text = GetString(Resource.String.label_noQuestionnaire);
        }
        private void SetRecyclerviewLayoutManager()
        {
            mLayoutManager = new Android.Support.V7.Widget.LinearLayoutManager(this);

            rvQuestionnaire.SetLayoutManager(mLayoutManager);
            rvQuestionnaire.AddItemDecoration(new DividerItemDecorator(ContextCompat.GetDrawable(this, Resource.Drawable.divider_rv_item)));
        }

        private void LoadQuestionnaireList(List<CandidateQuestion> questionnaireList)
        {
            // The null-conditional makes a null list compare as false, so both null and empty
            // lists show the no-data panel.
            if (questionnaireList?.Count > 0)
            {
                rvQuestionnaire.Visibility = ViewStates.Visible;
                linNoData.Visibility = ViewStates.Gone;
                adapterQuestionnaire = new AdapterQuestionnaire(this, questionnaireList);
                rvQuestionnaire.SetAdapter(adapterQuestionnaire);
                adapterQuestionnaire.SetItemClickListner(this);

            }
            else
            {
                rvQuestionnaire.Visibility = ViewStates.Gone;
                linNoData.Visibility = ViewStates.Visible;

            }
        }

        /// <summary>
        /// Id.Value throws when the item has no Id, so items reaching this handler are expected to
        /// carry one.
        /// </summary>
        public void OnItemClick(View v, FileAttribute item)
        {
            int id = item.Id.Value;
            string name = item.Name;
            DialogAttachmentActions(id, name);
        }

        private void DialogAttachmentActions(int docId, string docName)
        {
            BottomSheetDialog mBottomSheetDialog = new BottomSheetDialog(this);
            View sheetView = LayoutInflater.Inflate(Resource.Layout.BottomSheet_Candidate_Timeline_Attachment, null);
            mBottomSheetDialog.SetContentView(sheetView);
            mBottomSheetDialog.Show();

            lin_bottom_sheet_ViewAttachment = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_bottom_sheet_ViewAttachment);
            lin_bottom_sheet_DownloadAttachment = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_bottom_sheet_DownloadAttachment);
            lin_bottom_sheet_SetAsResume = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_bottom_sheet_SetAsResume);
            lin_bottom_sheet_Delete = (LinearLayout)sheetView.FindViewById(Resource.Id.lin_bottom_sheet_Delete);

            ivView = (ImageView)sheetView.FindViewById(Resource.Id.ivView);
            ivDownload = (ImageView)sheetView.FindViewById(Resource.Id.ivDownload);

            FontIcons.SetIconForImageView(this, ivView, Resource.String.Open_In_Browser, Resource.Color.textSecondary, BelrelixEntity.IconSizes.ICON_24);
            FontIcons.SetIconForImageView(this, ivDownload, Resource.String.Download_Attachment, Resource.Color.textSecondary, BelrelixEntity.IconSizes.ICON_24);

            // Only viewing and downloading are offered here, so the sheet layout's set-as-resume
            // and delete rows are hidden.
            lin_bottom_sheet_SetAsResume.Visibility = ViewStates.Gone;
            lin_bottom_sheet_Delete.Visibility = ViewStates.Gone;

            // Each handler captures this item's id, name and sheet, so it acts on the document its
            // sheet was opened for.
            lin_bottom_sheet_ViewAttachment.Click += (object sender, EventArgs EventArgs) =>
            {
                ViewAttachmentONClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };

            lin_bottom_sheet_DownloadAttachment.Click += (object sender, EventArgs EventArgs) =>
            {
                DownloadAttachmentOnClick(sender, EventArgs, docId, docName, mBottomSheetDialog);
            };

        }

        /// <summary>
        /// Closes the sheet and leaves fetching to the browser through FileHelper.OpenUrlInBrowser;
        /// nothing is written to the cache folder here.
        /// </summary>
        private void DownloadAttachmentOnClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }

            FileHelper.OpenUrlInBrowser(this, docName, docId);

        }

        private void ViewAttachmentONClick(object sender, EventArgs eventArgs, int docId, string docName, BottomSheetDialog mBottomSheetDialog)
        {
            if (mBottomSheetDialog.IsShowing)
            {
                mBottomSheetDialog.Dismiss();
            }

            // The dialog is shown before any branch below runs, so each branch is responsible for
            // dismissing it.
            progressDialog = AppHelper.CreateCustomProgressBar(this); 
            AppHelper.ShowProgressDialog(progressDialog, Constants.LOADING);

            string fileExtension = AttachmentsHelper.FileExtension(docName);
            var outputDirs = GetExternalFilesDir(null) + "/download/";
            var file = new Java.IO.File(outputDirs);
            file.Mkdir();
            // The cache name is the id, an underscore and the document name; for example, id 42
            // and report.pdf give download/42_report.pdf, so same-named documents with different
            // ids do not collide.
            var outputFile = new Java.IO.File(file + "/" + string.Format("{0}{1}{2}", docId, "_", docName));

            // A name with path segments such as ../ can resolve outside the download folder; such
            // a path is refused, and only the dialog is dismissed.
            if (!IsInsideFolder(file, outputFile))
            {
                AppHelper.DismissProgressDialog(progressDialog);
                return;
            }

            // A cached copy is opened without contacting the server.
            if (outputFile.Exists())
            {
                AppHelper.DismissProgressDialog(progressDialog);
                FileHelper.LoadAttachmentIS(this, outputFile, fileExtension);
            }
            else
            {
                // Network work runs off the UI thread. Exceptions escaping the download are only
                // logged, because the download method shows its own messages for the failures it
                // catches.
                Task.Run(async () =>
                {
                    try
                    {
                        if (docId > 0)
                        {
                            await DownloadAttachmentInternalStorage(docId, docName);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        MyLog.LogError("Candidate attachments Internal storage Load cancelled " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        MyLog.LogError(ex.Message);
                    }
                }, ct);
            }
            
        }

        /// <summary>
        /// Compares canonical paths, which resolve .. segments and symbolic links. The appended
        /// separator means a sibling such as /x/download2/a does not pass as inside /x/download,
        /// because /x/download/ is not a prefix of it.
        /// </summary>
        private static bool IsInsideFolder(Java.IO.File folder, Java.IO.File child)
        {
            string folderPath = folder.CanonicalPath;
            if (!folderPath.EndsWith(Java.IO.File.Separator))
            {
                folderPath += Java.IO.File.Separator;
            }
            return child.CanonicalPath.StartsWith(folderPath, StringComparison.Ordinal);
        }

        private async Task DownloadAttachmentInternalStorage(int docId, string docName)
        {
            // When the host is reachable the bytes are requested; otherwise the method falls back
            // to a cached copy.
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    // A cancellation thrown here is caught by the general catch below, so it
                    // dismisses the dialog and shows the timeout message like any other error.
                    ct.ThrowIfCancellationRequested();

                    var task = await _documentService.DownloadAttachment(docId);

                    ct.ThrowIfCancellationRequested();

                    // A null download dismisses the progress dialog and shows the timeout message.
                    if (task != null)
                    {
                        arrAttachment = task;

                        var fileExtension = AttachmentsHelper.FileExtension(docName);
                        var outputDirs = GetExternalFilesDir(null) + "/download/";
                        var file = new Java.IO.File(outputDirs);
                        file.Mkdir();
                        // Uses the same naming and containment rule as ViewAttachmentONClick, so
                        // the file written here is the one that method looks up next time.
                        var outputFile = new Java.IO.File(file + "/" + string.Format("{0}{1}{2}", docId, "_", docName));

                        if (!IsInsideFolder(file, outputFile))
                        {
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                            });
                            return;
                        }

                        // If the file already exists, it is opened as-is rather than overwritten.
                        if (!outputFile.Exists())
                        {
                            var os = new Java.IO.FileOutputStream(outputFile);
                            os.Write(arrAttachment);
                            os.Close();
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(this, outputFile, fileExtension);
                            });
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                AppHelper.DismissProgressDialog(progressDialog);
                                FileHelper.LoadAttachmentIS(this, outputFile, fileExtension);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            AppHelper.DismissProgressDialog(progressDialog);
                            MyToast.ToastShort(this, Constants.TIMEOUT_ERROR);
                        });
                    }
                }
                catch (Exception ex)
                {
                    // UI work is posted to the main thread because this method runs on the
                    // Task.Run thread.
                    RunOnUiThread(() =>
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        // An exception message equal to STATUS_CODE_429 logs the user out; any
                        // other failure shows the timeout message.
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            Utility.UserLogout.Logout(this);
                        }
                        else
                        {
                            MyToast.ToastShort(this,Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            }
            else
            {
                // When offline, the cached copy is opened only if it lies inside the folder and
                // exists; otherwise the connection message is shown.
                RunOnUiThread(() =>
                {
                    var fileExtension = AttachmentsHelper.FileExtension(docName);
                    var outputDirs = GetExternalFilesDir(null) + "/download/";
                    var file = new Java.IO.File(outputDirs);
                    file.Mkdir();
                    var outputFile = new Java.IO.File(file + "/" + string.Format("{0}{1}{2}", docId, "_", docName));

                    if (IsInsideFolder(file, outputFile) && outputFile.Exists())
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        FileHelper.LoadAttachmentIS(this, outputFile, fileExtension);
                    }
                    else
                    {
                        AppHelper.DismissProgressDialog(progressDialog);
                        MyToast.ToastShort(this, Constants.CONNECTION_MESG);
                    }


                });
            }
        }
 
    }
}
