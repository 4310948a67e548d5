/*
 * Sort option with a display name, a field and a default sort, all held as strings.
 */
namespace Belrelix.Models.Lookups
{
    public class SortByVM
    {
        public string Name { get; set; }
        public string Field { get; set; }
        public string DefaultSort { get; set; }
    }
}
