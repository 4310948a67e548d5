/*
 * Tenant profile: address, industry, currency, site URL, import email, the Fb, Twitter and
 * LinkedIn app ids with their integration flags, the Stripe customer id, tenant type and feature
 * flags. Id and TenantType are nullable ints, and since every flag is a plain bool, any flag left
 * unset reads false.
 */
namespace Belrelix.Models.Lookups
{
    public class TenantVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int? IndustryId { get; set; }
        public string Country { get; set; }
        public string FbAppId { get; set; }
        public string TwitterAppId { get; set; }
        public string LinkedInAppId { get; set; }
        public bool FbIntegrated { get; set; }
        public bool TwitterIntegrated { get; set; }
        public bool LinkedInIntegrated { get; set; }
        public string CurrencySymbol { get; set; }
        public string JobsiteUrl { get; set; }
        public bool IsProfileComplete { get; set; }
        public string ImportEmail { get; set; }
        public string CountryAlphaCode { get; set; }
        public bool EeocEnabled { get; set; }
        public bool ShowCandidateComment { get; set; }
        /// <summary>
        /// TimeZone is an unparsed string, and nothing here checks that it names a real zone.
        /// </summary>
        public string TimeZone { get; set; }
        public string StripeCustomerId { get; set; }
        public int? TenantType { get; set; }
        public string Slug { get; set; }
        public bool GdprEnabled { get; set; }
        public bool IsConfirmed { get; set; }
    }
}
