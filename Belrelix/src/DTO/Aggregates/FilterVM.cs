/*
 * Groups FilterPOV_VM conditions under one Logic string; Filters stays null until assigned.
 */
using System.Collections.Generic;

namespace Belrelix.DTO.Aggregates
{
    public class FilterVM
    {
        public string Logic { get; set; }

        public List<FilterPOV_VM> Filters { get; set; }

        public FilterVM()
        {
        }
    }
}
