/*
 * Carries a request to block or unblock one candidate; the constructor sets both the flag and the
 * target id.
 */
namespace Belrelix.DTO
{
    public class CandidateBlockUnblockCandParams
    {
        public bool CandidateBlocked { get; set; }
        public int Id { get; set; }

        public CandidateBlockUnblockCandParams(bool candidateBlocked, int id)
        {
            CandidateBlocked = candidateBlocked;
            Id = id;
        }
    }
}
