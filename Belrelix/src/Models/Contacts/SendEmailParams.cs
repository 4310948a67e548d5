/*
 * Bundles what is needed to send one e-mail to a contact: address, type, subject, body,
 * attachments as FileUploadAttribute entries, and domain, company and sender names.
 */
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Contacts
{
    public class SendEmailParams
    {
        public string ContactId { get; set; }
        public string ToEmailAddress { get; set; }
        public string Type { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<FileUploadAttribute> Attachments { get; set; }
        public string EmailDomain { get; set; }
        public string CompanyName { get; set; }
        public string SenderName { get; set; }
    }
}
