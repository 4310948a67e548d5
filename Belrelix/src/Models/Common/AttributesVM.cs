/*
 * Holds one attribute value plus an Id and a type id, either of which may be null.
 */
namespace Belrelix.Models.Common
{
    public class AttributesVM
    {
        public int? Id {get;set;}

        public string Value { get; set; }

        public int? AttributeTypeId { get; set; }
    }
}
