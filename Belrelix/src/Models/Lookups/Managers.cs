/*
 * Selectable user entry with a text and value pair, role, group, availability, picture info and an
 * isChecked flag.
 */
using System.ComponentModel;

namespace Belrelix.Models.Lookups
{
    public class Managers
    {
        public int UserId { get; set; }
        public string ModifiedDate { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
        public bool HasProfilePic { get; set; }
        public bool IsConfirmed { get; set; }
        public string Role { get; set; }
        public string GroupName { get; set; }
        public string Availability { get; set; }
        /// <summary>
        /// DefaultValue only records metadata for designers and serializers. It does not set the
        /// property, which is false anyway by bool default.
        /// </summary>
        [DefaultValue(false)]
        public bool isChecked { get; set; }
    }
}
