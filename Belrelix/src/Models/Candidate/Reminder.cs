/*
 * Pairs an id and a reminded flag with an Options value.
 */
namespace Belrelix.Models.Candidate
{
    public class Reminder
    {
        public int Id { get; set; }
        public bool IsReminded { get; set; }
        public Options Options { get; set; }
    }
}
