/*
 * A short reference record: name, organization, email, and phone with its country code, plus an
 * optional id.
 */
namespace Belrelix.Models.Candidate
{
    public class Reference
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Organization { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PhoneCountryCode { get; set; }
    }
}
