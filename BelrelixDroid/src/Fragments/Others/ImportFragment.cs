/*
 * Lets the user pick either gallery images or any file, turns the picked content into a
 * CandImportData upload, and sends it through the shared CandidateService. A tap on the import
 * button opens a two-item dialog, and each item starts a picker with its own request code.
 * OnActivityResult branches on that code when the picker returns. Gallery picks, single or
 * multiple, are always bundled into a PDF. Browsed files are sent as their raw bytes unless
 * PDFConverter.CheckContentType accepts their content type, in which case they are re-encoded as a
 * PDF too. Both branches end in UploadFile, which reports the outcome with a short toast.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Candidate;
using Belrelix.Services;
using Microsoft.CSharp.RuntimeBinder;
using Refractored.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using Belrelix.DTO.Candidate;

namespace Belrelix.Droid.Fragments.Others
{
    public class ImportFragment : Android.Support.V4.App.Fragment
    {
        Button btnImport;
        /// <summary>
        /// Created once per fragment instance in the constructor; UploadFile checks its token
        /// before and after the network call.
        /// </summary>
        CancellationTokenSource cts;
        CancellationToken ct;
        private CandidateService _candidateService;
        /// <summary>
        /// Rebuilt on every picker result, so bitmaps from an earlier pick are not carried into the
        /// next PDF.
        /// </summary>
        private List<Bitmap> images = new List<Bitmap>();
        private List<System.Uri> imageUris = new List<System.Uri>();
        public ImportFragment()
        {
            cts = new CancellationTokenSource();
            ct = cts.Token;
            _candidateService = CandidateService.Instance;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = false;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_import, container, false);
            // Asks for both storage permissions when write access is missing, using request code
            // 1; the view is still built and returned without waiting for the user's answer.
            if (Activity.CheckSelfPermission(Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
            {
                Activity.RequestPermissions(new[] { Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage }, 1);
            }
            ((AppCompatActivity)Activity).SupportActionBar.Title = GetString(Resource.String.src_t_import);
            InitViews(view);
            ClickListeners();
            return view;
        }

        /// <summary>
        /// Runs as async void, so every failure is caught inside and only logged; a picker result
        /// other than Ok does nothing.
        /// </summary>
        public override async void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                if (resultCode == (int)Result.Ok)
                {
                    switch (requestCode)
                    {
                        case Constants.REQUEST_CODE_0:
                            try
                            {
                                // Reads the whole picked file into memory through the content
                                // resolver; a null result skips the upload with no message to the
                                // user.
                                byte[] documents = FileHelper.ConvertImageToByteArray(Activity, data.Data);
                                string contentType = FileHelper.GetContentType(Activity, data.Data);
                                if (documents != null)
                                {
                                    CandImportData candDocumentData = new CandImportData();
                                    // Browsed files use this fixed source id, while gallery picks
                                    // use a different one; jobId 0 is sent in both branches.
                                    candDocumentData.candidateSourceId = 31825;
                                    candDocumentData.jobId = 0;
                                    candDocumentData.fileName = PDFConverter.GetFileName(data.Data);
                                    // When the content type passes PDFConverter.CheckContentType,
                                    // the raw bytes read above are discarded: the URI is decoded
                                    // to a bitmap and wrapped into a PDF, and the file name and
                                    // content type are replaced to match.
                                    if (PDFConverter.CheckContentType(contentType))
                                    {
                                        images = new List<Bitmap>();
                                        Uri filePath = data.Data;
                                        Bitmap bitmap = MediaStore.Images.Media.GetBitmap(Activity.ContentResolver, filePath);
                                        images.Add(bitmap);
                                        documents = PDFConverter.ConvertImagesToPDF(images);
                                        contentType = "application/pdf";
                                        candDocumentData.fileName = PDFConverter.GetFileName();
                                    }
                                    candDocumentData.files = documents;
                                    candDocumentData.contentType = contentType;
                                    await UploadFile(candDocumentData);
                                }
                            }
                            catch (Exception ex)
                            {
                                MyLog.LogError(ex.Message);
                            }
                            break;
                        case Constants.REQUEST_CODE_1:
                            // A multi-select result arrives in ClipData with one URI per chosen
                            // image, while a single pick may arrive only in data.Data, hence the
                            // else branch; every bitmap is decoded in memory before conversion.
                            if (data != null)
                            {
                                images = new List<Bitmap>();
                                CandImportData candDocumentData = new CandImportData();
                                candDocumentData.candidateSourceId = 31852;
                                candDocumentData.jobId = 0;
                                if (data.ClipData != null)
                                {
                                    for (int i = 0; i < data.ClipData.ItemCount; i++)
                                    {
                                        var imageUri = data.ClipData.GetItemAt(i).Uri;
                                        var bitmap = MediaStore.Images.Media.GetBitmap(Activity.ContentResolver, imageUri);
                                        images.Add(bitmap);
                                    }
                                }
                                else
                                {
                                    Bitmap bitmap = MediaStore.Images.Media.GetBitmap(Activity.ContentResolver, data.Data);
                                    images.Add(bitmap);
                                }
                                // All chosen images go into one PDF: for example, three picked
                                // photos produce one upload built from three bitmaps handed to
                                // ConvertImagesToPDF.
                                candDocumentData.files = PDFConverter.ConvertImagesToPDF(images);
                                candDocumentData.contentType = "application/pdf";
                                candDocumentData.fileName = PDFConverter.GetFileName();
                                await UploadFile(candDocumentData);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.LogError(ex.Message);
            }
        }

        private void InitViews(View view)
        {
            btnImport = view.FindViewById<Button>(Resource.Id.btnImport);
        }

        private void ClickListeners()
        {
            btnImport.Click += ShowDialog;
        }

        /// <summary>
        /// Item order matters: index 0 starts the gallery picker (REQUEST_CODE_1) and index 1 the
        /// any-type browser (REQUEST_CODE_0); any other index is ignored.
        /// </summary>
        private void ShowDialog(object sender, EventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            alert.SetTitle("Select");
            String[] values = new String[] { "Select Photo From Gallery", "Browse" };
            alert.SetItems(values, (s, _e) =>
            {
                switch (_e.Which)
                {
                    case 0:
                        ChoosePhotoFromGallary();
                        break;
                    case 1:
                        BtnImport_Click();
                        break;
                    default:
                        break;
                }
            });
            alert.Show();
        }

        private void ChoosePhotoFromGallary()
        {
            Intent intent = new Intent();
            intent.SetType("image/*");
            // Allows selecting several images, which is why the REQUEST_CODE_1 branch reads
            // ClipData.
            intent.PutExtra(Intent.ExtraAllowMultiple, true);
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Picture"), Constants.REQUEST_CODE_1);
        }
        private void BtnImport_Click()
        {
            try
            {
                Intent intent = new Intent(Intent.ActionGetContent);
                // Accepts any MIME type; the result is handled by the REQUEST_CODE_0 branch.
                intent.SetType("*/*");
                StartActivityForResult(intent, Constants.REQUEST_CODE_0);
            }
            catch (Exception ex)
            {
                MyLog.LogDebug(ex.Message);
            }
        }

        /// <summary>
        /// Copies the whole stream behind the URI into a byte array through a MemoryStream and
        /// returns that array.
        /// </summary>
        public static byte[] ConvertImageToByteArray(Android.Content.Context context, Uri data)
        {
            Stream inputStream = context.ContentResolver.OpenInputStream(data);
            byte[] myBytes;
            using (var ms = new MemoryStream())
            {
                inputStream.CopyTo(ms);
                return myBytes = ms.ToArray();
            }
        }
        /// <summary>
        /// When the host is unreachable, the service call is skipped and the connection message is
        /// shown instead.
        /// </summary>
        private async Task UploadFile(CandImportData documents)
        {
            if (Connectivity.IsHostReachable())
            {
                try
                {
                    ct.ThrowIfCancellationRequested();
                    CandImport candImport = await _candidateService.ImportCandidate(documents);
                    ct.ThrowIfCancellationRequested();
                    // A null response and an Id of 0 or less both count as failure: for a null
                    // response, candImport?.Id is null and the comparison is false, so the Failed
                    // toast shows.
                    if (candImport?.Id > 0)
                        MyToast.ToastShort(Activity, "Success");
                    else
                        MyToast.ToastShort(Activity, "Failed");
                }
                catch (System.Exception ex)
                {
                    // Any exception, including a cancellation raised by the token checks, is shown
                    // to the user as the timeout message and logged.
                    MyToast.ToastShort(Activity, Constants.TIMEOUT_ERROR);
                    MyLog.LogError(ex.Message);
                }
            }
            else
            {
                MyToast.ToastShort(Activity, Constants.CONNECTION_MESG);
            }
        }
    }
}
