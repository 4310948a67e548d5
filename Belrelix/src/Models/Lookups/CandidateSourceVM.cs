/*
 * Candidate source entry with a nullable id and category type, a default flag and a colour string.
 */
namespace Belrelix.Models.Lookups
{
    public class CandidateSourceVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string CategoryName { get; set; }
        public int? CategoryType { get; set; }
        public bool IsDefault { get; set; }
        public string Color { get; set; }
    }
}
