/*
 * Holds paging, sorting, grouping and filtering settings for an activity list whose entity is
 * named by a string id and type. The only constructor takes no arguments, so every field is set
 * through its setter.
 */
namespace Belrelix.DTO
{
    public class ContactActivityParams
    {
        public ContactActivityParams()
        {
        }

        public string sort { get; set; }
        public int page { get; set; }
        public string pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public string entityId { get; set; }
        public string entityType { get; set; }
        public string sortOrder { get; set; }
    }
}
