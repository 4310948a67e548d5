/*
 * A status id paired with a pipeline id.
 */
namespace Belrelix.Models.Candidate
{
    public class Status
    {
        public int Id { get; set; }
        public int PipelineId { get; set; }

    }
}
