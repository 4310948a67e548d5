/*
 * One recipient entry for sharing a candidate: candidate id, contact id, name, email and message.
 */
namespace Belrelix.DTO.Candidate
{
    public class Contact
    {
        public int CandidateId { get; set; }
        public string ContactId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }
}
