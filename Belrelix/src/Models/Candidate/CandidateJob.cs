/*
 * Describes one job linked to a candidate, with its review criteria and a pipeline id, stage id
 * and colour. All fields are settable and none is checked.
 */
using Belrelix.Models.Common;
using System.Collections.Generic;

namespace Belrelix.Models.Candidate
{
    public class CandidateJob
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string Designation { get; set; }
        public string PostedDate { get; set; }
        public bool Archived { get; set; }
        public bool IsPrimary { get; set; }
        public List<ReviewVM> JobReviewCriteria { get; set; }
        public string Status { get; set; }

        public string PipelineColor { get; set; }
        public int? PipelineId { get; set; }
        public int? PipelineStageId { get; set; }
    }
}
