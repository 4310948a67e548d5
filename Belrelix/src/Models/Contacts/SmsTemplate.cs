/*
 * Holds an SMS template with Text plus Subject and Body, a default flag, an untyped UserId, three
 * visibility flags, and tenant and audit fields; its members match EmailSmsTemplate one for one,
 * so a change to either shape may need mirroring.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class SmsTemplate
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool IsDefault { get; set; }
        public object UserId { get; set; }
        public bool ShowAdmin { get; set; }
        public bool ShowManager { get; set; }
        public bool ShowUser { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? ModifiedAt { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
