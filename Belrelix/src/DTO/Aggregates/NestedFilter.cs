/*
 * Describes one filter within a nested aggregate: a search term, a size, and a property term and
 * name. These are set either one by one or all at once through the four-argument constructor.
 */
namespace Belrelix.DTO.Aggregates
{
    public class NestedFilter
    {
        public string SearchTerm { get; set; }

        public int Size { get; set; }

        public string PropertyTerm { get; set; }

        public string PropertyName { get; set; }

        public NestedFilter()
        {
        }

        public NestedFilter(string searchTerm, int size, string propertyTerm, string propertyName)
        {
            SearchTerm = searchTerm;
            Size = size;
            PropertyTerm = propertyTerm;
            PropertyName = propertyName;
        }
    }
}
