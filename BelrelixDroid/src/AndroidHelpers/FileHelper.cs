/*
 * Static helpers that turn attachment files and content URIs into something the user can open or
 * see. They pick a MIME type or icon glyph from a file extension, launch viewer or browser
 * activities, read picked content into bytes or streams, pull a frame from a video, and empty the
 * app's download folder. The extension-to-type chain appears three times: LoadAttachmentIS and
 * LoadAttachment compare dotted extensions such as ".pdf", while GetContentType compares the
 * dotless ones that MimeTypeMap returns. The icon methods hand glyph and color resource ids to
 * FontIcons, and no state is kept between calls.
 */
using System.Linq;
using Android.Content;
using Android.Graphics;
using Java.IO;
using Belrelix.Helpers;
using Android.Webkit;
using System;
using Android.Net;
using Android.Database;
using Android.OS;
using Belrelix.Entities;
using Android.Media;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    public class FileHelper
    {
		/// <summary>
		/// Opens a local file in another app through a content URI. GetUriForFile uses the package
		/// name as the provider authority, so a FileProvider must be registered under that
		/// authority with paths covering outputFile. Otherwise GetUriForFile throws, and only
		/// ActivityNotFoundException is caught here.
		/// </summary>
		public static void LoadAttachmentIS(Context context, Java.IO.File outputFile, string fileExtension)
		{

			try
			{
				Intent intent = new Intent(Intent.ActionView);

				var uri = Android.Support.V4.Content.FileProvider.GetUriForFile(context, context.PackageName, outputFile);

				// When no URI comes back, nothing is launched and no message is shown.
				if (uri != null)
				{
					// Extension comparisons are exact and case-sensitive, so ".PDF", or "pdf"
					// without the dot, falls through to the wildcard branch.
					if (fileExtension.Equals(".doc") || fileExtension.Equals(".docx"))
					{
						intent.SetDataAndType(uri, "application/msword");
					}
					else if (fileExtension.Equals(".pdf"))
					{
						intent.SetDataAndType(uri, "application/pdf");
					}
					else if (fileExtension.Equals(".xls") || fileExtension.Equals(".xlsx"))
					{
						intent.SetDataAndType(uri, "application/vnd.ms-excel");
					}
					else if (fileExtension.Equals(".rtf"))
					{
						intent.SetDataAndType(uri, "application/rtf");
					}
					else if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg") || fileExtension.Equals(".png"))
					{
						intent.SetDataAndType(uri, "image/jpeg");
					}
					else if (fileExtension.Equals(".txt"))
					{
						intent.SetDataAndType(uri, "text/plain");

					}
					else if (fileExtension.Equals(".html") || fileExtension.Equals(".htm"))
					{
						intent.SetDataAndType(uri, "text/html");

					}
					else
					{
						// if you want you can also define the intent type for any other file

						// additionally use else clause below, to manage other unknown extensions
						// in this case, Android will show all applications installed on the device
						// so you can choose which application to use
						intent.SetDataAndType(uri, "*/*");

					}

					// GrantReadUriPermission lets the chosen app read the content URI. NewTask is
					// needed because context may be a non-Activity context such as the
					// application.
					intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);
					context.StartActivity(intent);

				}
			}
			catch (ActivityNotFoundException)
			{
				// Reached when StartActivity finds no installed app for the intent's data and
				// type.
				MyToast.ToastShort(context, "No application found to open file");
			}
		}

		/// <summary>
		/// Picks the same type for each extension as LoadAttachmentIS, but the intent carries a
		/// file URI built directly from outputFile, so no FileProvider is involved and there is no
		/// null check before launching.
		/// </summary>
		public static void LoadAttachment(Context context, Java.IO.File outputFile, string fileExtension)
		{

			try
			{
				Intent intent = new Intent(Intent.ActionView);

					if (fileExtension.Equals(".doc") || fileExtension.Equals(".docx"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "application/msword");
					}
					else if (fileExtension.Equals(".pdf"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "application/pdf");
					}
					else if (fileExtension.Equals(".xls") || fileExtension.Equals(".xlsx"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "application/vnd.ms-excel");
					}
					else if (fileExtension.Equals(".rtf"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "application/rtf");
					}
					else if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg") || fileExtension.Equals(".png"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "image/jpeg");
					}
					else if (fileExtension.Equals(".txt"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "text/plain");

					}
					else if (fileExtension.Equals(".html") || fileExtension.Equals(".htm"))
					{
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "text/html");

					}
					else
					{
						// if you want you can also define the intent type for any other file

						// additionally use else clause below, to manage other unknown extensions
						// in this case, Android will show all applications installed on the device
						// so you can choose which application to use
						intent.SetDataAndType(Android.Net.Uri.FromFile(outputFile), "*/*");

					}

					intent.AddFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask);
					context.StartActivity(intent);
				
			}
			catch (ActivityNotFoundException)
			{
				MyToast.ToastShort(context, "No application found to open file");
			}
		}

        /// <summary>
        /// Sets a size-24 gray glyph on the image view to match the attachment's extension.
        /// Extensions are checked in dotted form, and .txt and .odt share one glyph. Anything
        /// unmatched, including .rtf and .html, gets the generic attachment glyph.
        /// </summary>
        public static void ExtensionIcon(Context context, string name, ImageView iView)
        {
            string fileExtension = AttachmentsHelper.FileExtension(name);

            if (fileExtension.Equals(".doc") || fileExtension.Equals(".docx"))
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment_doc, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".pdf"))
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment_pdf, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".xls") || fileExtension.Equals(".xlsx"))
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment_xls, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg") || fileExtension.Equals(".png"))
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment_img, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".txt") || fileExtension.Equals(".odt"))
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment_odt, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else
            {
                FontIcons.SetIconForImageView(context, iView, Resource.String.icon_attachment, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Opens the attachment in the web browser.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="name">Name.</param>
        public static void OpenUrlInBrowser(Context context, string name, int docId)
        {
            // The download URL is built from the attachment name and document id, and whichever
            // app handles that URL then fetches it.
            string url = AttachmentsHelper.DownloadAttachmentURL(name, docId);
            
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // NewTask allows this to start from a non-Activity context.
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Opens the attachment in the web browser.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="url">URL.</param>
        public static void OpenContactAttacmentUrlInBrowser(Context context, string url)
        {
            // Same as OpenUrlInBrowser, but the caller supplies a ready URL, so there is no lookup
            // by name or id.
            Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
        }


        /// <summary>
        /// Uses the same mapping as the ImageView overload, but puts the glyph in the text view's
        /// left compound slot, which also clears any top, right or bottom icon.
        /// </summary>
        public static void ExtensionIcon(Context context, string name, TextView iView)
        {
            string fileExtension = AttachmentsHelper.FileExtension(name);

            if (fileExtension.Equals(".doc") || fileExtension.Equals(".docx"))
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment_doc, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".pdf"))
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment_pdf, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".xls") || fileExtension.Equals(".xlsx"))
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment_xls, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg") || fileExtension.Equals(".png"))
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment_img, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else if (fileExtension.Equals(".txt") || fileExtension.Equals(".odt"))
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment_odt, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
            else
            {
                FontIcons.SetDrawableLeftIcon(context, iView, Resource.String.icon_attachment, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Uses the same mapping again, adding a size-16 right-arrow glyph on the right beside the
        /// size-24 type glyph on the left.
        /// </summary>
        public static void Extension_Icon(Context context, string name, TextView iView)
        {
            string fileExtension = AttachmentsHelper.FileExtension(name);

            if (fileExtension.Equals(".doc") || fileExtension.Equals(".docx"))
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment_doc, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
            else if (fileExtension.Equals(".pdf"))
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment_pdf, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
            else if (fileExtension.Equals(".xls") || fileExtension.Equals(".xlsx"))
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment_xls, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
            else if (fileExtension.Equals(".jpg") || fileExtension.Equals(".jpeg") || fileExtension.Equals(".png"))
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment_img, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
            else if (fileExtension.Equals(".txt") || fileExtension.Equals(".odt"))
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment_odt, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
            else
            {
                FontIcons.SetDrawableLeftRightIcon(context, iView, Resource.String.icon_attachment, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_24, Resource.String.icon_arrow_right_secondary, Resource.Color.belrelixGrayDark, BelrelixEntity.IconSizes.ICON_16);
            }
        }

        /// <summary>
        /// Removes the download folder under the app's external files directory. Only direct
        /// children are deleted. Because File.Delete fails on a non-empty directory, a subfolder
        /// with contents stays, and then so does the download folder itself; failed deletes are not
        /// reported.
        /// </summary>
        public static void ClearFileStorage(Context context)
        {
            File file1 =
                        new File(context.GetExternalFilesDir(null) +
                            "/download/");
            // IsDirectory is false when the folder doesn't exist, so a missing folder makes this a
            // no-op.
            if (file1.IsDirectory)
            {
                string[] children = file1.List();
                foreach (string t in children)
                {
                    new File(file1, t).Delete();
                }
                file1.Delete();
            }
        }

        /// <summary>
        /// Used to get thumbnail image
        /// </summary>
        /// <param name="url">selected video URL</param>
        /// <param name="imageView">ref imageview to show selected thumbnail</param>
        void ThumbnailImage(string url, ImageView imageView)
        {
            // Shows a scaled frame from one millisecond into the video. When no frame can be read,
            // the image view is left unchanged.
            Bitmap b = RetriveVideoFrameFromVideo(url); //type Bitmap
            if (b != null)
            {//If bitmap is not null
                // Scales to a fixed 80 by 100 pixels whatever the frame's aspect ratio; false
                // turns off bilinear filtering.
                b = Bitmap.CreateScaledBitmap(b, 80, 100, false);
                imageView.SetImageBitmap(b);
            }
        }

        /// <summary>
        /// Used to retrive frame from  localVideo filepath
        /// </summary>
        /// <param name="videoPath">  file path</param>
        public static Bitmap RetriveVideoFrameFromVideo(String videoPath)
        {
            // Returns null on any failure, since every exception is swallowed. The retriever is
            // released in finally whether or not a frame was read.
            Bitmap bitmap = null;
            MediaMetadataRetriever mediaMetadataRetriever = null;
            try
            {
                mediaMetadataRetriever = new MediaMetadataRetriever();
                // On API 14 and later, the overload that takes request headers is used with an
                // empty header map; older versions take the plain path overload.
                if ((int)Build.VERSION.SdkInt >= 14)
                    mediaMetadataRetriever.SetDataSource(videoPath, new System.Collections.Generic.Dictionary<String, String>());
                else
                    mediaMetadataRetriever.SetDataSource(videoPath);
                // 1000 microseconds is one millisecond into the video.
                bitmap = mediaMetadataRetriever.GetFrameAtTime(1000); //unit in micro second
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (mediaMetadataRetriever != null)
                {
                    mediaMetadataRetriever.Release();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Copies the whole ContentResolver stream into a MemoryStream and returns ToArray's copy,
        /// so the entire content is held in memory.
        /// </summary>
        public static byte[] ConvertImageToByteArray(Context context, Android.Net.Uri data)
        {
            System.IO.Stream stream = context.ContentResolver.OpenInputStream(data);
            byte[] content;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                content = ms.ToArray();
            }

            return content;
        }

        /// <summary>
        /// Returns a fresh MemoryStream over a copy of the bytes, positioned at 0 and independent
        /// of the source stream, which is disposed before returning. The caller owns the returned
        /// stream.
        /// </summary>
        public static System.IO.Stream ConvertImageToStream(Context context, Android.Net.Uri data)
        {
            System.IO.Stream stream = context.ContentResolver.OpenInputStream(data);
            System.IO.MemoryStream copy;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                // The copy is needed because ms is disposed when the using block ends, and after
                // CopyTo its position sits at the end.
                copy = new System.IO.MemoryStream(ms.ToArray());
            }
            stream.Dispose();

            return copy;
        }

        /// <summary>
        /// Gets the file extension.
        /// </summary>
        /// <returns>The file extension.</returns>
        /// <param name="data">Data.</param>
        public static string GetFileExtension(Android.Content.Context context, Android.Net.Uri data)
        {
            string extension;
            // ContentResolver.GetType gives the MIME type the provider reports, and MimeTypeMap
            // turns it into a dotless extension, e.g. application/pdf gives pdf. The result is
            // null when the type is unknown or has no mapping.
            extension = MimeTypeMap.Singleton.GetExtensionFromMimeType(context.ContentResolver.GetType(data));

            return extension;
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <returns>The file name.</returns>
        /// <param name="data">Data.</param>
        public static string GetFileName(Android.Net.Uri data)
        {
            string all = data.ToString();
            string fileName = all.Substring(all.LastIndexOf("/") + 1);

            return fileName;
        }


        /// <summary>
        /// Gets the type of the Belrelix content type.
        /// </summary>
        /// <returns>The Belrelix content type.</returns>
        /// <param name="data">Data.</param>
        public static string GetContentType(Android.Content.Context context, Android.Net.Uri data)
        {
            string contentType = string.Empty;

            string extension = GetFileExtension(context, data) ?? string.Empty;

            // These extensions have no dot, unlike those passed to LoadAttachment, but each maps
            // to the same type.
            if (extension.Equals("doc") || extension.Equals("docx"))
            {
                contentType = "application/msword";
            }
            else if (extension.Equals("pdf"))
            {
                contentType = "application/pdf";
            }
            else if (extension.Equals("xls") || extension.Equals("xlsx"))
            {
                contentType = "application/vnd.ms-excel";
            }
            else if (extension.Equals("rtf"))
            {
                contentType = "application/rtf";
            }
            else if (extension.Equals("jpg") || extension.Equals("jpeg") || extension.Equals("png"))
            {
                contentType = "image/jpeg";
            }
            else if (extension.Equals("txt"))
            {
                contentType = "text/plain";
            }
            else if (extension.Equals("html") || extension.Equals("htm"))
            {
                contentType = "text/html";

            }
            else
            {
                contentType = "*/*";

            }

            return contentType;
        }


        /// <summary>
		/// Gets the name of the file.
		/// </summary>
		/// <returns>The file name.</returns>
		/// <param name="uri">Uri.</param>
		public static string GetFileName(Context context, Android.Net.Uri uri)
		{
			string doc_id = "";
			using (ICursor c1 = context.ContentResolver.Query(uri, null, null, null, null))
			{
				// Column 0 of the first row is taken as the document id, and the part after its
				// last colon as the MediaStore row id, e.g. image:1234 gives 1234. An id without a
				// colon is used whole.
				c1.MoveToFirst();
				string document_id = c1.GetString(0);
				doc_id = document_id.Substring(document_id.LastIndexOf(":") + 1);
			}

			string path = null;
			string selection = "_id =? ";
			// Only the external images table is searched, so an id belonging to another media type
			// finds no row and yields null.
			using (ICursor c = context.ContentResolver.Query(Android.Provider.MediaStore.Images.Media.ExternalContentUri, null, selection, new string[] { doc_id }, null))
			{
				// A null or empty cursor returns null instead of a name.
				if (c == null) return path;

				// Throws if the result has no _data column.
				int file_ColumnIndex = c.GetColumnIndexOrThrow("_data");

				if (!c.MoveToFirst()) return path;

				path = c.GetString(file_ColumnIndex);
			}

			// Path.GetFileName(null) returns null, so a missing row or null path gives null; a
			// path such as /storage/emulated/0/DCIM/a.jpg gives a.jpg.
			var fileName = System.IO.Path.GetFileName(path);

			return fileName;
		}
    }
}
