/*
 * Defines one custom field type: app and tenant ids, audit fields as strings, entity and field
 * type, flags for required, visible, filterable and archived, a maximum length and a list of
 * options. CustomTypes groups lists of these.
 */
using System.Collections.Generic;

namespace Belrelix.Models.Common
{
    public class CustomFieldTypes
    {
        public string AppId { get; set; }
        public bool Archived { get; set; }
        public string CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public string EntityType { get; set; }
        public string FieldType { get; set; }
        public string FieldTypeName { get; set; }
        public bool Filterable { get; set; }
        public string Id { get; set; }
        public bool IsRequired { get; set; }
        public bool IsVisible { get; set; }
        public int MaxLength { get; set; }
        public string ModifiedAt { get; set; }
        public string ModifiedBy { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Stays null unless assigned; nothing here creates the list.
        /// </summary>
        public List<string> OptionsArray { get; set; }
        public int TenantId { get; set; }
    }
}
