/*
 * Summarises a candidate: full name, primary job, rating, pipeline and stage ids, picture id,
 * modified date, and archived and like flags. ProfilePictureId and DateModified are strings here,
 * whereas the interview models use an int and DateTime fields.
 */
using Belrelix.Models.Candidate;
using Belrelix.Models.Candidate.Submission;

namespace Belrelix.Models.Contacts
{
    public class SharedCandidate
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string PrimaryJobName { get; set; }
        public double Rating { get; set; }
        public int PipelineId { get; set; }
        public int PipelineStageId { get; set; }
        public string ProfilePictureId { get; set; }
        public string DateModified { get; set; }
        public bool Archived { get; set; }
        public bool IsLike { get; set; }
    }
}
