/*
 * Holds one custom field with its value, size, sequence number and field type; the numeric members
 * are nullable, and a FileAttribute may be attached.
 */
namespace Belrelix.Models.Common
{
    public class CustomAttribute
    {
        public int? Id { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public int? Size { get; set; }
        public int? SequenceNumber { get; set; }
        public string FieldType { get; set; }
        public FileAttribute FileAttribute { get; set; }
        public int? AttributeTypeId { get; set; }
        public bool ShowMoreAttrAnswer { get; set; }
        public bool ShowMoreAttrQuest { get; set; }
    }
}
