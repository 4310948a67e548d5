/*
 * Holds the ids of a job, a tenant user and an optional pipeline stage, along with the user's
 * display name, the stage name and colour, and picture info with ModifiedDate kept as a string.
 */
namespace Belrelix.Models.Jobs
{
    public class JobManager
    {
        public int Id { get; set; }
        public int? JobId { get; set; }
        public int? TenantUserId { get; set; }
        public int? PipelineStageId { get; set; }
        public string FullName { get; set; }
        public string StageName { get; set; }
        public string StageColor { get; set; }
        public string ModifiedDate { get; set; }
        public bool HasProfilePic { get; set; }
    }
}
