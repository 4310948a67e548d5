/*
 * Carries one interview candidate: id, name, optional picture id, and a picture date and status
 * kept as strings.
 */
namespace Belrelix.Models.Interviews
{
    public class InterviewCandidate
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? ProfilePicId { get; set; }
        public string ProfilePicDate { get; set; }
        public string Status { get; set; }
    }
}
