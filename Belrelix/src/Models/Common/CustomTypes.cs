/*
 * Groups custom field types into three lists, for contact fields, filterable fields and org
 * fields, each null until assigned.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Common
{
    public class CustomTypes
    {
        public List<CustomFieldTypes> contactfields { get; set; }
        public List<CustomFieldTypes> filterablefields { get; set; }
        public List<CustomFieldTypes> orgfields { get; set; }
    }
}
