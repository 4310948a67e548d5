/*
 * Flat row for one job holding its id, name, department name and archived flag.
 */
namespace Belrelix.Models.Jobs
{
    public class ActiveJobListVM
    {
        public int JobId { get; set; }
        public string JobName { get; set; }
        public string DeptName { get; set; }
        public bool Archived { get; set; }


    }
}
