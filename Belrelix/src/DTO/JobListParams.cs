/*
 * A job list request made of a mode, a page size and a search term. It must be built with all
 * three values, which are stored as given.
 */
namespace Belrelix.DTO
{
    public class JobListParams
    {
        public JobListParams(string mode, int pageSize, string serachTerm)
        {
            this.mode = mode;
            this.pageSize = pageSize;
            this.serachTerm = serachTerm;
        }

        public string mode { get; set; }
        public int pageSize { get; set; }
        public string serachTerm { get; set; }
    }
}
