/*
 * Holds an e-mail template with subject and body. Unlike EmailSmsTemplate it types UserId as int
 * and CreatedAt as a non-nullable DateTime, so an unset creation time reads as DateTime.MinValue,
 * while ModifiedBy and ModifiedAt are untyped objects.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class EmailTemplate
    {
        public string Name { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsDefault { get; set; }
        public int UserId { get; set; }
        public bool ShowAdmin { get; set; }
        public bool ShowManager { get; set; }
        public bool ShowUser { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public object ModifiedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public object ModifiedAt { get; set; }
    }
}
