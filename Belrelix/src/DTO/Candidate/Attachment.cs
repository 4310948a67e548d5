/*
 * An attached file with its id, name, two content types, a resume flag and its content held as a
 * string, plus five visibility flags.
 */
using Belrelix.Models.Common;

namespace Belrelix.DTO.Candidate
{
    public class Attachment : PrivacyVM
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string ContentTypeSource { get; set; }
        public bool IsResume { get; set; }
        public string Stream { get; set; }
        /// <summary>
        /// The five Show flags go straight to the PrivacyVM base constructor. There is no
        /// parameterless constructor, so every attachment must be built with all eleven values.
        /// </summary>
        public Attachment(int id, string name, string contentType, string contentTypeSource, bool isResume, string stream, bool ShowAdmin, bool ShowManager, bool ShowUser, bool ShowExternal, bool ShowPublic) : base(ShowAdmin, ShowManager, ShowUser, ShowExternal, ShowPublic)
        {
            Id = id;
            Name = name;
            ContentType = contentType;
            ContentTypeSource = contentTypeSource;
            IsResume = isResume;
            Stream = stream;
        }
    }
}
