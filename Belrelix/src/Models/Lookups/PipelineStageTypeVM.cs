/*
 * Stage type with a sort order, a pipeline type and optional minimum and maximum counts, none of
 * them enforced here.
 */
namespace Belrelix.Models.Lookups
{
    public class PipelineStageTypeVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int? SortOrder { get; set; }
        public int? PipelineType { get; set; }
        public int? MinCount { get; set; }
        public int? MaxCount { get; set; }
    }
}
