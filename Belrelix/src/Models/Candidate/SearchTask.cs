/*
 * Holds one task with its title, day, time, assignee, priority and pipeline stage.
 */
using System;
namespace Belrelix.Models.Candidate
{
    public class SearchTask
    {
        public int? Id { get; set; }
        public string Title { get; set; }
        public int? Day { get; set; }
        public DateTime? Time { get; set; }
        public string AssignedTo { get; set; }
        public int? AssignedToId { get; set; }
        public int? Priority { get; set; }
        public string PriorityName { get; set; }
        public int? PipelineStageId { get; set; }
        public int? DefaultAssignedId { get; set; }
        /// <summary>
        /// Returns Title as it is, which may be null.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
