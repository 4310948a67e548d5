/*
 * Carries a new status string for one interview by id. The empty constructor lets the object be
 * built first and filled through the setters.
 */
namespace Belrelix.DTO
{
    public class ChangeInterviewStatusParams
    {
        public ChangeInterviewStatusParams()
        {
        }

        public ChangeInterviewStatusParams(int id, string status)
        {
            Id = id;
            Status = status;
        }

        public int Id { get; set; }
        public string Status { get; set; }
    }
}
