/*
 * One skill entry: its own id, the skill id and name, and an int value.
 */
namespace Belrelix.Models.Candidate
{
    public class SkillVM
    {
        public int Id { get; set; }
        public string Skill { get; set; }
        public int SkillId { get; set; }
        public int Value { get; set; }
    }
}
