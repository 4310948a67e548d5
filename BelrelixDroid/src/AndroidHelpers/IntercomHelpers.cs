/*
 * Thin static wrappers over the Intercom client. They register and log out the current user, send
 * profile and company details, control the visibility of the launcher, messenger and in-app
 * messages, open the help centre, log events and pass on push messages. Each call goes through
 * Intercom.Client(). UpdateUserDetails copies the current user's profile into the static fields
 * here before building the attributes it sends. Those fields are shared by every caller and hold
 * the values from the last update that found a user.
 */
using System;
using System.Collections.Generic;
using IO.Intercom.Android.Sdk;
using IO.Intercom.Android.Sdk.Identity;
using Belrelix.Utility;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class IntercomHelpers
    {
        #region SetUp
        public static string apiKey = "YOUR_INTERCOM_API_KEY";
        public static string appId = "YOUR_INTERCOM_APP_ID";
        /// <summary>
        /// UpdateUserDetails fills these from CurrentUserData.currentUser. They keep their values
        /// until the next update that finds a user, and UnregisterUser does not clear them.
        /// </summary>
        public static string companyName;
        public static string companyId;
        public static string name;
        public static string email;
        public static string phone;
        public static string role;
        public static string signed_up_at;
        public static string updated_at;
        public static bool isAdmin = false;

        #endregion

        #region User
        /// <summary>
        /// Makes the floating launcher visible. None of the methods here hides the launcher again.
        /// </summary>
        public static void OpenIntercomLauncher()
        {
            Intercom.Client().SetLauncherVisibility(Intercom.Visibility.Visible);
        }
        public static void DisplayMessenger()
        {
            Intercom.Client().DisplayMessenger();
        }
        /// <summary>
        /// Identifies the user to the client by the string form of UserData.GetCurrentUserId().
        /// UnregisterUser reverses this by calling Logout.
        /// </summary>
        public static void RegisterUser()
        {
            Registration registration = Registration.Create()
            .WithUserId(UserData.GetCurrentUserId().ToString());

            Intercom.Client().RegisterIdentifiedUser(registration);
        }

        /// <summary>
        /// Does nothing when no current user is loaded. Otherwise it sends the user's name, email
        /// and phone, four user custom attributes, and a company built from the user's companies
        /// record with sixteen company custom attributes. The user custom attributes read the
        /// static fields assigned just above, so those assignments must run before the dictionary
        /// is built.
        /// </summary>
        public static void UpdateUserDetails()
        {
            if (CurrentUserData.currentUser != null)
            {
                var attributes = CurrentUserData.currentUser;
                companyName = attributes.companies.name;
                companyId = attributes.companies.company_id;
                name = attributes.name;
                email = attributes.email;
                phone = attributes.phone;
                role = attributes.user_role;
                isAdmin = attributes.company_admin;
                signed_up_at = attributes.signed_up_at;
                updated_at = attributes.updated_at;

                IDictionary<string, object> customAttributes = new Dictionary<string, object>()
                {
                    { "user_role", role },
                    { "company_admin", isAdmin},
                    { "signed_up_at", signed_up_at },
                    { "updated_at", updated_at },
                };

                var companies = attributes.companies;

                IDictionary<String, object> companyCustomAttributes = new Dictionary<string, object>()
                    {
                        { "account_confirmed", companies.account_confirmed },
                        { "company_website", companies.company_website },
                        { "linkedin_page", companies.linkedin_page },
                        { "facebook_page", companies.facebook_page },
                        { "twitter_handle", companies.twitter_handle },
                        { "organization_type", companies.organization_type },
                        { "plan", companies.plan },
                        { "industry", companies.industry },
                        { "careers_portal", companies.careers_portal },
                        { "address", companies.address },
                        { "country", companies.country },
                        { "jobs", companies.jobs },
                        { "candidates", companies.candidates },
                        { "interviews", companies.interviews },
                        { "leads", companies.leads },
                        { "contacts", companies.contacts },
                    };

                var company = new Company.Builder()
                    .WithName(companyName)
                    .WithCompanyId(companyId)
                    .WithCustomAttributes(companyCustomAttributes)
                    .Build();

                UserAttributes userAttributes = new UserAttributes.Builder()
                           .WithName(name)
                           .WithEmail(email)
                           .WithPhone(phone)
                           .WithCompany(company)
                           .WithCustomAttributes(customAttributes)
                           .Build();

                Intercom.Client().UpdateUser(userAttributes);                
            }
        }

        /// <summary>
        /// Reads the client's unread conversation count each time it is called. Nothing is cached.
        /// </summary>
        public static int GetUnreadConversationCount()
        {
            var count = Intercom.Client().UnreadConversationCount;
            return count;
        }
        /// <summary>
        /// Hides in-app messages by setting their visibility to Gone. None of the methods here
        /// makes them visible again.
        /// </summary>
        public static void TemoraryHideNotifications()
        {
            Intercom.Client().SetInAppMessageVisibility(Intercom.Visibility.Gone);
        }
        public static void HideMessegnger()
        {
            Intercom.Client().HideMessenger();
        }
        public static void UnregisterUser()
        {
            Intercom.Client().Logout();
        }

        #endregion

        #region HelpCenter
        public static void DisplayHelpCenter()
        {
            Intercom.Client().DisplayHelpCenter();
        }
        #endregion

        #region SendingEvents        
        /// <summary>
        /// Passes the event name to the client unchanged.
        /// </summary>
        public static void LogEvent(string strEvent)
        {
            Intercom.Client().LogEvent(strEvent);
        }
        #endregion

        #region FCM Integration
        /// <summary>
        /// Asks the client to handle a push message it has received. No message data is passed in.
        /// </summary>
        public static void FCMNotification()
        {
            Intercom.Client().HandlePushMessage();
        }
        #endregion

    }
}
