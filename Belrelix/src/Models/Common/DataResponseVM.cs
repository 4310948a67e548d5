/*
 * Flattens one task-like item for display: title, due, alert and notification, completion,
 * priority as id and name, the entity it belongs to, owner, candidate details with profile
 * picture, and a list of Reminder objects. Due, Notification and Alert are strings here, whereas
 * CrmTodo holds Alert as an int and Notification as a nullable DateTime.
 */
using Belrelix.Models.Candidate;
using System;
using System.Collections.Generic;

namespace Belrelix.Models.Common
{
    public class DataResponseVM
    {
        
        public int Id { get; set; }
        public string Title { get; set; }
        public string Due { get; set; }
        public string Notification { get; set; }
        public string Alert { get; set; }
        public bool Complete { get; set; }
        public string PriorityName { get; set; }
        public int? Priority { get; set; }
        public int? EntityType { get; set; }
        public int? EntityId { get; set; }
        public string Owner { get; set; }
        public string Entity { get; set; }
        public int? CandidateId { get; set; }
        public string CandidateName { get; set; }
        public bool IsLead { get; set; }
        public int? ProfilePictureId { get; set; }
        public DateTime? ProfilePictureDate { get; set; }
        public List<Reminder> Reminders { get; set; }
    }
}
