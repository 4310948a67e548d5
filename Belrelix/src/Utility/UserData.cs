/*
 * Turns the signed-in user, that user's tenant and the tenant option flags held on LookupsData
 * into plain values for callers. Most user and tenant getters check CurrentUser for null and fall
 * back to an empty string, zero or a blank model. Option checks look up a string key and count a
 * flag as set only when its value is exactly "1", or "0" for the text SMS check. Nothing is cached
 * here, so apart from GetJobDescription each call reads LookupsData at that moment.
 */
using Belrelix.Models.Common;
using Belrelix.Models.Lookups;
using Belrelix.Models;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Belrelix.Utility
{
    public static class UserData
    {
        public static bool IsTenantConfirmed()
        {
            bool isTenantConfirmed = false;
            if (LookupsData.CurrentUser != null)
            {
                isTenantConfirmed = LookupsData.CurrentUser.Tenant.IsConfirmed;
            }

            return isTenantConfirmed;
        }

        public static string GetCompanyName()
        {
            if (LookupsData.CurrentUser == null)
            {
                return string.Empty;
            }

            return LookupsData.CurrentUser.Tenant.Name;
        }

        public static string GetCurrentUserName()
        {
            if (LookupsData.CurrentUser == null)
            {
                return string.Empty;
            }

            return LookupsData.CurrentUser.FullName;
        }

        public static int GetCurrentUserId()
        {
            if (LookupsData.CurrentUser == null)
            {
                return 0;
            }

            return LookupsData.CurrentUser.Id;
        }

        /// <summary>
        /// Callers never get null: a fresh empty TenantUserVM stands in when no user is loaded.
        /// </summary>
        public static TenantUserVM GetCurrentUserDetails()
        {
            var result = new TenantUserVM();

            if(LookupsData.CurrentUser != null)
            {
               result = LookupsData.CurrentUser;
            }

            return result;
        }

        public static string TenantTimeZone()
        {
            if (LookupsData.CurrentUser == null)
            {
                return string.Empty;
            }

            return LookupsData.CurrentUser.Tenant.TimeZone;
        }

        /// <summary>
        /// Despite the tenant-style name, this returns the current user's Email.
        /// </summary>
        public static string TenantEmailId()
        {
            if (LookupsData.CurrentUser == null)
            {
                return string.Empty;
            }

            return LookupsData.CurrentUser.Email;
        }

        public static int ActiveTenantUsersCount()
        {
            // Counts by materialising the sequence into a list; there is no null guard, unlike
            // CandidateOwner.
            return LookupsData.ActiveTenantUsers.ToList().Count;
        }

        public static string CandidateOwner(int CurrentUserId)
        {
            string CandidateOwnerName = string.Empty;
            if (LookupsData.ActiveTenantUsers != null)
            {
                List<LookupVM> lst = LookupsData.ActiveTenantUsers.ToList();
                // Matches on the id's string form, so id 42 matches Value "42". With no match,
                // ?.Text yields null rather than an empty string, and SingleOrDefault throws if
                // two entries share the value.
                CandidateOwnerName = lst != null && lst.Count > 0 ? lst.SingleOrDefault(p => p.Value == CurrentUserId.ToString())?.Text : string.Empty;
            }

            return CandidateOwnerName;
        }

        public static bool EnableApplicantQuestionnaire()
        {
            // The ContainsKey test runs first, so a missing option reads as false instead of
            // failing on the indexer; any value other than "1", such as "true", also reads as
            // false.
            return LookupsData.TenantOptions.ContainsKey("ENABLE_APPLICANT_QUESTIONNAIRE") && LookupsData.TenantOptions["ENABLE_APPLICANT_QUESTIONNAIRE"] == "1";
        }

        public static bool EnableQuestionnaire()
        {
            return LookupsData.TenantOptions.ContainsKey("ENABLE_QUESTIONNAIRES") && LookupsData.TenantOptions["ENABLE_QUESTIONNAIRES"] == "1";
        }

        public static int GetTenantType()
        {
            // There are no null checks here: a current user whose tenant has TenantType set is
            // required, and .Value throws on an empty nullable.
            return LookupsData.CurrentUser.Tenant.TenantType.Value;
        }

        public static bool CheckTenantType()
        {
            // True only when the tenant type is 1; this carries over GetTenantType's requirement
            // for a loaded user and a set TenantType.
            return GetTenantType() == 1;
        }

        public static bool EnabledCRM()
        {
            return LookupsData.TenantOptions.ContainsKey("ALLOW_CRM") && LookupsData.TenantOptions["ALLOW_CRM"] == "1";
        }

        public static bool EnabledCRMTextSMS()
        {
            // The flag is inverted: SMS counts as enabled only when HIDE_TEXTSMS exists and is
            // "0", so a missing key means disabled.
            return LookupsData.TenantOptions.ContainsKey("HIDE_TEXTSMS") && LookupsData.TenantOptions["HIDE_TEXTSMS"] == "0";
        }

        public static bool CanAddReview()
        {
            return LookupsData.TenantOptions.ContainsKey("ENABLE_REVIEWS") && LookupsData.TenantOptions["ENABLE_REVIEWS"] == "1";
        }

        public static bool EnabledMultiJobLocations()
        {
            return LookupsData.TenantOptions.ContainsKey("ENABLE_MULTIPLE_JOB_LOCATIONS") && LookupsData.TenantOptions["ENABLE_MULTIPLE_JOB_LOCATIONS"] == "1";
        }

        public static bool EnabledGDPR()
        {
            bool result = false;
            try
            {
                // Short-circuiting means CurrentUser is touched only after the option is "1". If
                // the user or tenant is null, the catch returns the still-false result.
                result = LookupsData.TenantOptions.ContainsKey("ENABLE_GDPR") && LookupsData.TenantOptions["ENABLE_GDPR"] == "1" && LookupsData.CurrentUser.Tenant.GdprEnabled;
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        public static string GetCurrencySymbol()
        {
            var result = string.Empty;

            if (LookupsData.CurrentUser != null && LookupsData.CurrentUser.Tenant != null)
            {
                result = LookupsData.CurrentUser.Tenant.CurrencySymbol;
            }

            return result;
        }

        public static bool EnableInterviewJob()
        {
            return LookupsData.TenantOptions.ContainsKey("ENABLE_INTERVIEW_JOB") && LookupsData.TenantOptions["ENABLE_INTERVIEW_JOB"] == "1";
        }

        public static bool EnableDivisions()
        {
            return LookupsData.TenantOptions.ContainsKey("ENABLE_DIVISIONS") && LookupsData.TenantOptions["ENABLE_DIVISIONS"] == "1";
        }

        public static bool EnableReferalPortal()
        {
            bool result = false;
            try
            {
                // Any exception, for example from a null TenantOptions, is turned into false here.
                result = LookupsData.TenantOptions.ContainsKey("ENABLE_REFERRAL_PORTAL") && LookupsData.TenantOptions["ENABLE_REFERRAL_PORTAL"] == "1";
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        public static string GetTenantUserName(string email)
        {
            var result = string.Empty;
           var tenantUsers = LookupsData.TenantUsers;
            if (tenantUsers!=null && tenantUsers.Count > 0)
            {
                // TenantUsers maps an email to a name; the lookup uses the dictionary's own key
                // comparison, and a missing email gives an empty string.
                result = tenantUsers.ContainsKey(email) ? tenantUsers[email] : string.Empty ;
            }

            return result;
        }

        public static string GetOwnerName(string id)
        {
            string OwnerName = string.Empty;

            if (LookupsData.ActiveTenantUsers != null)
            {
                // Unlike CandidateOwner, the id is compared as given. A missing match returns
                // null, and duplicate values throw.
                OwnerName = LookupsData.ActiveTenantUsers.Where(x => x.Value==id).SingleOrDefault()?.Text;   
            }

            return OwnerName;
        }

        public static string GetTenantEmailDomain()
        {
            string result = string.Empty;

            // A non-blank TENANT_EMAIL_DOMAIN option wins. Otherwise the domain is built from the
            // tenant slug, so slug "acme" gives "acme." followed by Config.BELRELIX_EMAIL_DOMAIN.
            // The result is empty when there is neither an option nor a user.
            if (LookupsData.TenantOptions != null && LookupsData.TenantOptions.ContainsKey("TENANT_EMAIL_DOMAIN") && !string.IsNullOrWhiteSpace(LookupsData.TenantOptions["TENANT_EMAIL_DOMAIN"]))
            {
                result = LookupsData.TenantOptions["TENANT_EMAIL_DOMAIN"];
            }
            else
            {
                if (LookupsData.CurrentUser != null)
                {
                    result = $"{LookupsData.CurrentUser.Tenant.Slug}.{Config.BELRELIX_EMAIL_DOMAIN}";
                }
            }

            return result;
        }

        public static List<JobDescription> GetJobDescription(string jobTitle, string description)
        {
            // Wraps the title and text in one primary entry, using Config.LanguageId and a fixed
            // "English" name. Id is left at 0.
            var jd = new JobDescription
            {
                Id = 0,
                LanguageId = Config.LanguageId,
                IsPrimary = true,
                LanguageName = "English",
                Name = jobTitle,
                Description = description
            };

            return new List<JobDescription> { jd };
        }
    }
}
