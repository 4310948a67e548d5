/*
 * Ties a nested property to an aggregate property and its NestedFilter list, which the constructor
 * leaves null.
 */
using System.Collections.Generic;

namespace Belrelix.DTO.Aggregates
{
    public class NestedVM
    {
        public string NestedProperty { get; set; }

        public string AggregateProperty { get; set; }

        public List<NestedFilter> NestedFilters { get; set; }

        public NestedVM()
        {
        }
    }
}
