/*
 * Holds paging, sorting, grouping and filter settings for lists, with optional organisation and
 * contact ids and a name. Every field is set through its setter, and dir is held apart from sort.
 */
namespace Belrelix.DTO
{
    public class CrmKeys
    {
        public CrmKeys()
        {
        }

        public string sort { get; set; }
        public int page { get; set; }
        public string pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public string orgId { get; set; }
        public string contactId { get; set; }
        public string dir { get; set; }

        public string name { get; set; }
    }
}
