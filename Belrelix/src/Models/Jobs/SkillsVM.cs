/*
 * One skill on a job with its weight; every number is non-nullable and defaults to 0.
 */
namespace Belrelix.Models.Jobs
{
    public class SkillsVM
    {
        public int Id { get; set; }
        public int JobId { get; set; }
        public string SkillName { get; set; }
        public int SkillWeight { get; set; }
        public bool UserSkill { get; set; }
    }
}
