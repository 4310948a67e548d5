/*
 * Holds app-wide settings as static, writable fields: service keys, the app version, a language
 * id, and the base addresses that other code joins with relative paths to build request and
 * picture links.
 */
namespace Belrelix
{
    using Belrelix.Helpers;
    public static class Config
    {
        public static string ONESIGNAL_APP_ID = "YOUR_ONESIGNAL_APP_ID";
        public static string GoogleAPIKey = "YOUR_GOOGLE_API_KEY";
        public static string FacebookAppId = "YOUR_FACEBOOK_APP_ID";
        public static string AppVersionUrl = "https://app.recruiter.example/mobile-app-version.json";
        /// <summary>
        /// Relative path carrying a device query; the register and forgot-password values exist
        /// once per platform and differ only in that query.
        /// </summary>
        public static string iOS_RegisterUrl = "Register?device=ios";
        public static string iOS_ForgetPasswordUrl = "ForgotPassword?device=ios";
        public static string RedirectToAppStoreUrl = "https://itunes.apple.com/us/app/belrelix-recruiter/id1155765869?ls=1&mt=8";
        public static string RedactorUrl = "https://static.recruiter.example/mobile-assets/redactor-1.1.html?placeholder=";
        public static string android_RegisterUrl = "Register?device=android";
        public static string android_ForgetPasswordUrl = "ForgotPassword?device=android";
        public static string AppVersion = "2.4";
        public static string BaseUrl = "https://app.recruiter.example/api/";
        /// <summary>
        /// FetchUserPictures builds user and candidate picture links from this address, but contact
        /// pictures and CRM attachments from BaseUrl.
        /// </summary>
        public static string BaseUrl_Attachment = "https://app.recruiter.example/app/";
        public static string BaseUrl_PAGE = "https://app.recruiter.example/";
        public static string BELRELIX_EMAIL_DOMAIN = "recruiter.example";
        public static int LanguageId = 146;
    }
}
