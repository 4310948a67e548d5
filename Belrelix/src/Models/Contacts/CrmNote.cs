/*
 * Holds one note's text tied to an entity by type and id, with tenant, app and audit fields; the
 * ids are strings and the audit timestamps are nullable.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class CrmNote
    {
        public string  EntityId { get; set; }
        public string EntityType { get; set; }
        public string Content { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? ModifiedAt { get; set; }
    }
}
