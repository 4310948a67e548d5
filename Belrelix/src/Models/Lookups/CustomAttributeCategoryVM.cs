/*
 * Named category whose id and sort order may both be null.
 */
namespace Belrelix.Models.Lookups
{
    public class CustomAttributeCategoryVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public int? SortOrder { get; set; }
    }
}
