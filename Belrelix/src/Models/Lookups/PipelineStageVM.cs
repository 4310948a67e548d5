/*
 * One pipeline stage with its order, templates, questionnaire, colours, tasks and flags. Id and
 * PipelineId are non-nullable, so they read 0 when unset.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Lookups
{
    public class PipelineStageVM
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? SequenceNumber { get; set; }
        public int? EmailTemplateId { get; set; }
        public int? SmsTemplateId { get; set; }
        public int PipelineId { get; set; }
        public int? StageTypeId { get; set; }
        public int? QuestionnaireId { get; set; }
        public string Color { get; set; }
        public int? MPipelineStageTypeId { get; set; }
        /// <summary>
        /// Fully qualified because no Candidate namespace is imported here; the list stays null
        /// until assigned.
        /// </summary>
        public List<Belrelix.Models.Candidate.SearchTask> PredefinedTasks { get; set; }
        public string TextColor { get; set; }
        public bool IsCollapsed { get; set; }
        public bool Enabled { get; set; }
        public int? StageType { get; set; }
        public string StageTypeName { get; set; }
        public string StageTypeDisplayName { get; set; }

        /// <summary>
        /// Rendering a stage as text shows its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
