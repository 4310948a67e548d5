/*
 * One tag: its id, its name and an int entity type.
 */
namespace Belrelix.Models.Candidate
{
    public class Tags
    {
		public int EntityType { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
    }
}
