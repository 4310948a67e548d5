/*
 * Adds the candidate whose interviews are wanted to the base list settings, and leaves the base
 * entity fields at zero.
 */
namespace Belrelix.DTO
{
    public class GetInterviewsParams : DatasourceParams
    {
        public int candidateId { get; set; }
        public GetInterviewsParams(int candidateId, string sort, int page, int pageSize, string group, string filter ) :base(sort,page,pageSize,group,filter)
        {
            this.candidateId = candidateId;
        }

    }
}
