using System.Collections.Generic;
using Belrelix.Models.Jobs;

namespace Belrelix.Models.Permissions
{
    /// <summary>
    /// The jobs the signed-in user manages or owns, and the ids of their interviews; the "my"
    /// permission checks look entities up here.
    /// </summary>
    public class UserEntities
    {
        public IEnumerable<CreateJobVM> userJobs { get; set; }
        public IEnumerable<int> userInterviews { get; set; }
    }
}
