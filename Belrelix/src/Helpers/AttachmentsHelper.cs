using System.Net;

namespace Belrelix.Helpers
{
    public static class AttachmentsHelper
    {
        /// <summary>
        /// Lower-cased extension including the dot, e.g. "Cv.PDF" gives ".pdf". A name without a
        /// dot gives "". A null name throws.
        /// </summary>
        public static string FileExtension(string name)
        {
            return System.IO.Path.GetExtension(name).ToLower();
        }
        public static string DownloadAttachmentURL(string name, int docId)
        {
            string extension = FileExtension(name);
            string uri;

            // Only these three extensions use the image viewer endpoint. Everything else,
            // uppercase ones included after lower-casing, uses the document endpoint.
            if (extension.Equals(".jpg") || extension.Equals(".jpeg") || extension.Equals(".png"))
            {
                // The bearer token is sent in the query string, URL-encoded, so the link
                // authenticates itself wherever it is opened.
                uri = Config.BaseUrl_Attachment + "document/viewimage/" + docId.ToString() +
                              "?bearer=" + WebUtility.UrlEncode(XamEssentialsPreference.BearerToken);
            }
            else
            {
                uri = Config.BaseUrl_Attachment + "document/viewdocument/" + docId.ToString() +
                              "?bearer=" + WebUtility.UrlEncode(XamEssentialsPreference.BearerToken);
            }
            return uri;
        }

        public static string DownloadEmailAttachmentURL(int docId)
        {
            string uri = Config.BaseUrl_Attachment + "document/emailattachment/" + docId.ToString() +
                             "?bearer=" + WebUtility.UrlEncode(XamEssentialsPreference.BearerToken);
            return uri;
        }

        public static string GetFileName(string id, string contentType)
        {
            // Example: id "42", type "pdf" on 5 Mar gives "42-05_03_yyyy.pdf" with the current
            // year. The date comes from local time.
            string fileName = id + "-" + StringFormatters.GetCurremtDate() + "."
                       + contentType;

            return fileName;
        }
    }
}
