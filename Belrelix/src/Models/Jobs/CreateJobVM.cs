/*
 * Carries a job id, a list of pipeline stage ids and three flags. PiplineStages stays null until a
 * caller assigns a list.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Jobs
{
    public class CreateJobVM
    {
        public int Id { get; set; }
        public List<int> PiplineStages { get; set; }
        public bool Manager { get; set; }
        public bool Owner { get; set; }
        public bool Archived { get; set; }
    }
}
