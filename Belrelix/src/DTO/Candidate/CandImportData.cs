/*
 * Carries one uploaded file as raw bytes with its name and content type, plus the job and
 * candidate source ids for the import.
 */
namespace Belrelix.DTO.Candidate
{
    public class CandImportData
    {
        public int jobId { get; set; }
        public int candidateSourceId { get; set; }
        public byte[] files { get; set; }
        public string contentType { get; set; }
        public string fileName { get; set; }
    }
}
