/*
 * Holds list request settings: sort, page, page size, group and filter, plus an entity type and id
 * and a filterBy flag. The five-argument constructor leaves the entity fields at zero and filterBy
 * false. GetInterviewsParams and GetJobListParams both build on that constructor.
 */
namespace Belrelix.DTO
{
    public class DatasourceParams
    {
        public DatasourceParams(string sort, int page, int pageSize, string group, string filter, int entityType, int entityId, bool filterBy)
        {
            this.sort = sort;
            this.page = page;
            this.pageSize = pageSize;
            this.group = group;
            this.filter = filter;
            this.entityType = entityType;
            this.entityId = entityId;
            this.filterBy = filterBy;
        }
        /// <summary>
        /// Used by the derived list requests, which have no owning entity to pass.
        /// </summary>
        public DatasourceParams(string sort,  int page, int pageSize, string group, string filter)
        {
            this.sort = sort;
            this.page = page;
            this.pageSize = pageSize;
            this.group = group;
            this.filter = filter;
        }
        public DatasourceParams()
        {
        }

        public string sort { get; set; }
        public int page { get; set; }
        /// <summary>
        /// Page size here is an int, unlike the string page size in several other request types.
        /// </summary>
        public int pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public int entityType { get; set; }
        public int entityId { get; set; }
        public bool filterBy { get; set; }
    }
}
