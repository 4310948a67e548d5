/*
 * Holds paging and filtering settings for an activity feed keyed by entity id and type. It is
 * built either with every argument or empty, for filling through setters. pageSize is a string
 * while page is an int, so callers pass the size already as text.
 */
namespace Belrelix.DTO
{
    public class GetCandidateActivityParams
    {
        public GetCandidateActivityParams()
        {
        }

        public GetCandidateActivityParams(string sort, int page, string pageSize, string group, string filter, int entityId, int entityType)
        {
            this.sort = sort;
            this.page = page;
            this.pageSize = pageSize;
            this.group = group;
            this.filter = filter;
            this.entityId = entityId;
            this.entityType = entityType;
        }

        public string sort { get; set; }
        public int page { get; set; }
        public string pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public int entityId { get; set; }
        public int entityType { get; set; }
    }
}
