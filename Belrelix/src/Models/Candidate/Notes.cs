/*
 * Holds one note tied to an entity. It can only be built through its constructor, which stores the
 * note fields and passes the four show flags to the PrivacyVM base constructor in the order admin,
 * manager, user, external.
 */
using System;
using Belrelix.Models.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Belrelix.Models.Candidate
{
    public class Notes : PrivacyVM
    {
        /// <summary>
        /// The id, entity id and entity type arrive as non-nullable ints, so they hold a value
        /// after construction even though the properties are nullable.
        /// </summary>
        public Notes(int id, int entityId, int entityType, string body, int? contactId, string contactName, DateTime createdDate, bool ShowAdmin, bool ShowManager, bool ShowUser, bool ShowExternal) : base(ShowAdmin, ShowManager, ShowUser, ShowExternal)
        {
            this.Id = id;
            this.EntityId = entityId;
            this.EntityType = entityType;
            this.Body = body;
            this.ContactId = contactId;
            this.ContactName = contactName;
            this.CreatedDate = createdDate;
        }

        public int? Id { get; set; }
        public int? EntityId { get; set; }
        public int? EntityType { get; set; }
        public string Body { get; set; }
        public int? ContactId { get; set; }
        public string ContactName { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
