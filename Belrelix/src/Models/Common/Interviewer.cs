/*
 * Describes one interviewer both as a text/value pair for lists and as user details, with group,
 * confirmation and profile picture fields.
 */
namespace Belrelix.Models.Common
{
    public class Interviewer
    {
        public int UserId { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
        public bool HasProfilePic { get; set; }
        public bool IsConfirmed { get; set; }
        public string GroupName { get; set; }
        public string ModifiedDate { get; set; }
        public int Id { get; set; }
        public int? ProfilePicId { get; set; }
        public string Name { get; set; }


        /// <summary>
        /// DefaultValue is only metadata for serializers and designers; the property starts false
        /// because that is bool's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isImageSet { get; set; }
        public byte[] imageBytesArry { get; set; }
    }
}
