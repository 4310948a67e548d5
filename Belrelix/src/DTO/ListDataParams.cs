/*
 * Holds list request settings and the key names that go with them. ListDataParams keeps page and
 * pageSize nullable, so an unset value can be told apart from zero. ListFilterKeys returns a fixed
 * key for each setting. It also has bracketed location keys and keys for entity and category.
 */
namespace Belrelix.DTO
{
    public class ListDataParams
    {
        public ListDataParams()
        {
        }
        public string sort { get; set; }
        public int? page { get; set; }
        public int? pageSize { get; set; }
        public string group { get; set; }
        public string filter { get; set; }
        public string query { get; set; }
        public string Mode { get; set; }
        public bool ShowAllJobs { get; set; }
        public string List { get; set; }
    }

    /// <summary>
    /// Each key is a get-only static property that returns a literal, so callers cannot change it.
    /// </summary>
    public static class ListFilterKeys
    {
        public static string Sort {
            get {
                return "sort";
            }
        }
        public static string Page
        {
            get
            {
                return "page";
            }
        }
        public static string PageSize
        {
            get
            {
                return "pageSize";
            }
        }
        public static string Group {
            get {
                return "group";
            }
        }
        public static string Filter
        {
            get
            {
                return "filter";
            }
        }
        public static string Query
        {
            get
            {
                return "query";
            }
        }
        public static string Mode
        {
            get
            {
                return "mode";
            }
        }
        public static string ShowAllJobs
        {
            get
            {
                // This key keeps its capital letters, unlike the camel-case keys above.
                return "ShowAllJobs";
            }
        }

        public static string List
        {
            get
            {
                // nameof(List) yields the property's own name, so the key is "List" and it follows
                // any rename of this property.
                return nameof(List);
                
            }
        }
        public static string Entity
        {
            get
            {
                return "entity";
            }
        }
        /// <summary>
        /// The location keys use bracketed sub-names under Location, so latitude goes under
        /// "Location[Latitude]".
        /// </summary>
        public static string  Latitude{
            get {
                return "Location[Latitude]";
            }
        }
        public static string  Longitude
        {
            get
            {
                return "Location[Longitude]";
            }
        }
        public static string Radius
        {
            get
            {
                return "Location[Radius]";
            }
        }
        public static string Category
        {
            get
            {
                return "category";
            }
        }
    }
}
