/*
 * Organization entry with a string Id. ToString returns Name, so it gives null when Name is unset.
 */
using Belrelix.Models.Interviews;

namespace Belrelix.Models.Jobs
{
    public class OrganizationList
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ProfilePicUrl { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
