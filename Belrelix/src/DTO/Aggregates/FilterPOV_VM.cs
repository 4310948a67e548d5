/*
 * A single filter condition of property, operator and value, plus a selection flag. The
 * three-argument constructor stores its arguments in that order.
 */
using System.ComponentModel;

namespace Belrelix.DTO.Aggregates
{
    public class FilterPOV_VM
    {
        public string Property { get; set; }

        public string Operator { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// DefaultValue only records metadata and assigns nothing; the property starts false
        /// because bool defaults to false.
        /// </summary>
        [DefaultValue(false)]
        public bool isSelected { get; set; }

        public FilterPOV_VM()
        {
        }

        public FilterPOV_VM(string attributeType, string equals, string id)
        {
            Property = attributeType;
            Operator = equals;
            Value = id;
        }
    }
}
