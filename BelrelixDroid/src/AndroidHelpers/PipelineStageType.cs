using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Pipeline stage type ids (PipelineStageVM.StageTypeId) that change what the candidate header
    /// offers; Approved has no stage type among the server's closed states.
    /// </summary>
    public enum PipelineStageType
    {
        Hired = (int)ClosedState.Hire,
        Rejected = (int)ClosedState.Rejected,
        Declined = (int)ClosedState.Withdrawn,
        Approved = 11
    }
}
