/*
 * Names a tag for one entity type, with tenant, app, string id and nullable audit timestamps;
 * CrmProfile holds a list of these.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class Tag
    {
        public string Name { get; set; }
        public string EntityType { get; set; }
        public int TenantId { get; set; }
        public string AppId { get; set; }
        public string Id { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? CreatedAt { get; set; }
        public DateTime? ModifiedAt { get; set; }
    }
}
