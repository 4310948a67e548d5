/*
 * Pairs a Job with a Status and a flag that marks it as primary.
 */
namespace Belrelix.Models.Candidate
{
    public class Candidate_Job
    {
        public Job Job { get; set; }

        public Status Status { get; set; }
        public bool IsPrimary { get; set; }
    }
}
