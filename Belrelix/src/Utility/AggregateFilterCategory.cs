/*
 * Builds fixed lists of filter categories for candidates and for jobs, each entry made from an id,
 * a label and a third argument of 0. The job lists put an Organization entry first only when
 * UserData.CheckTenantType and UserData.EnabledCRM both return true, so their length is five or
 * six.
 */
namespace Belrelix.Utility
{
    using System.Collections.Generic;
    using Belrelix.Models.Common;
    public static class AggregateFilterCategory
    {
        /// <summary>
        /// Builds a new list on each call with ids 1 to 5, so a caller can change its copy without
        /// affecting later results.
        /// </summary>
        public static List<FilterCategories> GetCandidateFilterCategories()
        {
            return new List<FilterCategories>() {
                new FilterCategories(1, "Jobs", 0),
                new FilterCategories(2, "Status", 0),
                new FilterCategories(3, "Tags", 0),
                new FilterCategories(4, "Rating", 0),
                new FilterCategories(5, "Source", 0)
            };
        }
        public static List<FilterCategories> GetJobFilterCategories()
        {
            List<FilterCategories> jobFilterCategories = new List<FilterCategories>();
            if (UserData.CheckTenantType() && UserData.EnabledCRM())
            {
                jobFilterCategories.Add(new FilterCategories(0, "Organization", 0));
            }
            jobFilterCategories.Add(new FilterCategories(1, "Location", 0));
            jobFilterCategories.Add(new FilterCategories(2, "Department", 0));
            jobFilterCategories.Add(new FilterCategories(3, "Division", 0));
            jobFilterCategories.Add(new FilterCategories(4, "Function", 0));
            jobFilterCategories.Add(new FilterCategories(5, "Hiring Manager", 0));
            return jobFilterCategories;
        }
        /// <summary>
        /// Same labels and order as GetJobFilterCategories, but every id is one higher:
        /// Organization is 1 and Hiring Manager 6, so without Organization the ids run 2 to 6,
        /// while the other method gives Organization 0 and runs Location to Hiring Manager as 1 to
        /// 5.
        /// </summary>
        public static List<FilterCategories> GetJobFilterCategories_iOS()
        {
            List<FilterCategories> jobFilterCategories = new List<FilterCategories>();
            if (UserData.CheckTenantType() && UserData.EnabledCRM())
            {
                jobFilterCategories.Add(new FilterCategories(1, "Organization", 0));
            }
            jobFilterCategories.Add(new FilterCategories(2, "Location", 0));
            jobFilterCategories.Add(new FilterCategories(3, "Department", 0));
            jobFilterCategories.Add(new FilterCategories(4, "Division", 0));
            jobFilterCategories.Add(new FilterCategories(5, "Function", 0));
            jobFilterCategories.Add(new FilterCategories(6, "Hiring Manager", 0));
            return jobFilterCategories;
        }
    }
}
