/*
 * Carries one task: its title, due text, alert, completion, notification, assignee, linked entity,
 * day, priority and reminders. It has three ways to create one: with reminders, without them, or
 * empty.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Candidate
{
   public class TaskVM
    {
        public int? Id { get; set; }
        public string Title { get; set; }
        public string Due { get; set; }
        public int? Alert { get; set; }
        public bool Complete { get; set; }
        public string Notification { get; set; }
        public int? AssignedToId { get; set; }
        public int? EntityId { get; set; }
        public int? EntityType { get; set; }
        public int? Day { get; set; }
        public int Priority { get; set; }
        public List<Reminder> Reminders { get; set; }

        /// <summary>
        /// entityId and entityType are non-nullable here, so tasks built this way always have them
        /// set, even though the properties allow null.
        /// </summary>
        public TaskVM(int id, string title, string due, int? alert, bool complete, string notification, int? assignedToId,
            int entityId, int entityType, int? day, int priority, List<Reminder> reminders)
        {

            Id = id;
            Title = title;
            Due = due;
            Alert = alert;
            Complete = complete;
            Notification = notification;
            AssignedToId = assignedToId;
            EntityId = entityId;
            EntityType = entityType;
            Day = day;
            Priority = priority;
            Reminders = reminders;
        }

        /// <summary>
        /// Same as the fuller constructor, but Reminders is left null, so callers must check it
        /// before iterating.
        /// </summary>
        public TaskVM(int id, string title, string due, int? alert, bool complete, string notification, int? assignedToId,
            int entityId, int entityType, int? day, int priority)
        {
            Id = id;
            Title = title;
            Due = due;
            Alert = alert;
            Complete = complete;
            Notification = notification;
            AssignedToId = assignedToId;
            EntityId = entityId;
            EntityType = entityType;
            Day = day;
            Priority = priority;
        }

        /// <summary>
        /// Leaves every nullable property and Reminders null, Complete false and Priority 0.
        /// Callers or deserialization fill them in.
        /// </summary>
        public TaskVM()
        {
        }
    }
}
