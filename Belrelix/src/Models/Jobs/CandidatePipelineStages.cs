/*
 * One pipeline stage with its candidate count, type, colours and flags. Its number and flag
 * properties are non-nullable, so any left unset read 0 and false.
 */
namespace Belrelix.Models.Jobs
{
    public class CandidatePipelineStages
    {
        public int Count { get; set; }
        public int StageId { get; set; }
        public string StageName { get; set; }
        public int StageType { get; set; }
        public string StageColor { get; set; }
        public bool IsDisabled { get; set; }
        public string TextColor { get; set; }
        public bool isSelected { get; set; }
    }
}
