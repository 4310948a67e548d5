/*
 * One aggregate request entry made of a field path, a size, an optional search term and a nested
 * flag. The parameterless constructor leaves the strings null and the size at 0.
 */
namespace Belrelix.DTO.Aggregates
{
    public class AggregateVM
    {
        public string FieldName { get; set; }

        public int Size { get; set; }

        public string SearchTerm { get; set; }

        public bool Nested { get; set; }

        public AggregateVM(string fieldName, int size, string searchTerm, bool nested)
        {
            FieldName = fieldName;
            Size = size;
            SearchTerm = searchTerm;
            Nested = nested;
        }

        public AggregateVM()
        {
        }
    }
}
