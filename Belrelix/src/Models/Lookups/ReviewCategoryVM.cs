/*
 * Review category made of a nullable id and a name.
 */
namespace Belrelix.Models.Lookups
{
    public class ReviewCategoryVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
    }
}
