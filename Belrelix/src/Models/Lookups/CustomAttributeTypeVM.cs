/*
 * Defines one custom field: its field type, options, required and default flags, sequence, length,
 * size and category. Options stays null until assigned, and nothing here enforces MaxLength or
 * Required.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Lookups
{
    public class CustomAttributeTypeVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public List<string> Options { get; set; }
        public bool Default { get; set; }
        public bool Required { get; set; }
        public string FieldType { get; set; }
        public int? SequenceNumber { get; set; }
        public int? MaxLength { get; set; }
        public string EntityType { get; set; }
        public string Category { get; set; }
        public int? Size { get; set; }
    }
}
