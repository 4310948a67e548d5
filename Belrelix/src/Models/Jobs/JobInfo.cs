/*
 * Item record pairing a field name and value with optional file details and author info. The
 * constructor presets viewType to 2, and itemType keeps its default of 0 until set.
 */
using Belrelix.Models.Common;
using Belrelix.Models.Interviews;

namespace Belrelix.Models.Jobs
{
    public class JobInfo
    {
        public JobInfo()
        {
            // Object initializers run after this constructor, so they can still override the 2.
            viewType = 2;
        }

        public int Id { get; set; }
        public int viewType { get; set; }
        public int itemType { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string ModifiedDate { get; set; }
        public bool HasProfilePic { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
        public FileAttribute FileAttribute { get; set; }
        public string ContentType { get; set; }
        public bool IsResume { get; set; }
        public string ContentTypeSource { get; set; }
    }
}
