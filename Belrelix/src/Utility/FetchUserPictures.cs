/*
 * Builds download links for user, candidate and contact pictures and for CRM attachments by
 * joining a configured base URL, a route prefix and query parameters. The picture links add the
 * current bearer token as a query parameter, while attachment links carry none.
 */
namespace Belrelix.Utility
{
    using System;
    using Belrelix.Helpers;
    public static class FetchUserPictures
    {
        /// <summary>
        /// Public and writable, so a change here alters every document link built afterward.
        /// </summary>
        public static string _apiUrl = "document/";
        public static string _apiCRMUrl = "crm/contacts/";

        /// <summary>
        /// The token is URL-encoded; of size and dateModified only spaces are escaped to %20, and
        /// other characters pass through unchanged. The bearer token is read on each call, so every
        /// link carries the current token.
        /// </summary>
        public static string GetUserPictureURL(int id, string size, string dateModified)
        {
            // WebUtility.UrlEncode turns spaces into "+", so the final Replace only touches the
            // base URL, size and dateModified.
            return (Config.BaseUrl_Attachment + _apiUrl + "userpicture?id=" + id + "&size=" + size
                    + "&datemodified=" + dateModified + "&bearer=" + System.Net.WebUtility.UrlEncode(XamEssentialsPreference.BearerToken)).Replace(" ", "%20");
        }

        public static string GetCandidatePictureURL(int id, string size, string dateModified)
        {
            return (Config.BaseUrl_Attachment + _apiUrl + "candidatepicture?id=" + id + "&size=" + size
                + "&datemodified=" + dateModified + "&bearer=" + System.Net.WebUtility.UrlEncode(XamEssentialsPreference.BearerToken)).Replace(" ", "%20");
        }

        /// <summary>
        /// A string id is inserted as is, so a value holding &amp; or = would change the query.
        /// </summary>
        public static string GetCandidatePictureURL(string id, string size, string dateModified)
        {
            return (Config.BaseUrl_Attachment + _apiUrl + "candidatepicture?id=" + id + "&size=" + size
                + "&datemodified=" + dateModified + "&bearer=" + System.Net.WebUtility.UrlEncode(XamEssentialsPreference.BearerToken)).Replace(" ", "%20");
        }

        public static string GetContactPictureURL(string id, string size, string dateModified)
        {
            // Uses Config.BaseUrl rather than the attachment host, and names the date parameter
            // modifiedDate.
            return (Config.BaseUrl + _apiCRMUrl + "contactpicture?id=" + id + "&size=" + size
                + "&modifiedDate=" + dateModified + "&bearer=" + System.Net.WebUtility.UrlEncode(XamEssentialsPreference.BearerToken)).Replace(" ", "%20");
        }

        public static string GetCrmAttachmentUrl(string id)
        {
            // Carries no bearer token, size or date, only the id in the path.
            return (Config.BaseUrl + _apiCRMUrl + "attachment/download/" + id).Replace(" ", "%20");
        }
    }
}
