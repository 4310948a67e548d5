/*
 * A minimal job record with an id, a name and an archived flag.
 */
namespace Belrelix.Models.Candidate
{
    public class Job
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Archived { get; set; }
    }
}
