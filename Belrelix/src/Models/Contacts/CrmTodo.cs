/*
 * Holds one to-do: title, due date as a string, alert and priority as ints, completion, the entity
 * it belongs to, and owner, assignee and completion fields.
 */
using System;

namespace Belrelix.Models.Contacts
{
    public class CrmTodo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Due { get; set; }
        public int Alert { get; set; }
        public bool Complete { get; set; }
        public int Priority { get; set; }
        public string EntityId { get; set; }
        public string EntityType { get; set; }
        public DateTime? Notification { get; set; }
        /// <summary>
        /// Assignee and owner each appear twice, as AssignedToId/AssignedTo and OwnerId/Owner with
        /// differing types; nothing here keeps each pair in step.
        /// </summary>
        public int AssignedToId { get; set; }
        public string OwnerId { get; set; }
        public bool IsAlerted { get; set; }
        public int AssignedTo { get; set; }
        public int Owner { get; set; }
        public string CompletedById { get; set; }
        public string tenantTimeZone { get; set; }
    }
}
