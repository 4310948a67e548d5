/*
 * Bundles a contact id, mobile number, type, message body and company name for one SMS.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class SendSmsParams
    {
        public string ContactId { get; set; }
        public string ToMobileNumber { get; set; }
        public string Type { get; set; }
        public string Body { get; set; }
        public string CompanyName { get; set; }
    }
}
