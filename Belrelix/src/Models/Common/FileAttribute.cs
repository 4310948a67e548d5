/*
 * Describes a stored file with visibility flags from PrivacyVM; it mirrors AttachmentVM but has a
 * nullable Id and no byte array.
 */
namespace Belrelix.Models.Common
{
    public class FileAttribute : PrivacyVM
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string ContentTypeSource { get; set; }
        public bool IsResume { get; set; }
        public string Stream { get; set; }

        public FileAttribute() { }

        /// <summary>
        /// Sets the five visibility flags through PrivacyVM before filling the file fields.
        /// </summary>
        public FileAttribute(int id, string name, string contentType, string contentTypeSource, bool isResume, string stream,
            bool showAdmin, bool showManager, bool showUser, bool showExternal, bool showPublic)
            : base(showAdmin, showManager, showUser, showExternal, showPublic)
        {
            Id = id;
            Name = name;
            ContentType = contentType;
            ContentTypeSource = contentTypeSource;
            IsResume = isResume;
            Stream = stream;
        }

        /// <summary>
        /// Fills id, name and content type only; IsResume and every visibility flag stay false, and
        /// Stream stays null.
        /// </summary>
        public FileAttribute(int id, string name, string contentType)
        {
            Id = id;
            Name = name;
            ContentType = contentType;
        }
    }
}
