/*
 * A job list request that passes its five list settings to the base and adds nothing.
 */
namespace Belrelix.DTO
{
    public class GetJobListParams : DatasourceParams
    {
        public GetJobListParams(string sort, int page, int pageSize, string group, string filter) : base(sort, page, pageSize, group, filter)
        {
        }
    }
}
