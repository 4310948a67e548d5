/*
 * Display form of a custom field, like CustomAttribute but with non-nullable Id, Size and
 * SequenceNumber, which read 0 when unset, plus an optional category id and name.
 */
namespace Belrelix.Models.Common
{
    public class CustomAttributeDisplayVM
    {
        public int Id { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public int Size { get; set; }
        public int SequenceNumber { get; set; }
        public bool ShowMoreAttrQuest { get; set; }
        public bool ShowMoreAttrAnswer { get; set; }
        public string FieldType { get; set; }
        public FileAttribute FileAttribute { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryName { get; set; }
    }
}
