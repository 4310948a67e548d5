using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class CandidateEnums
    {
        /// <summary>
        /// Stage type ids of a job application that is closed, so its stage can no longer move.
        /// </summary>
        public enum PipelineStage
        {
            Hired = (int)ClosedState.Hire,
            Rejected = (int)ClosedState.Rejected,
            Archived = (int)ClosedState.Withdrawn
        }
    }
}
