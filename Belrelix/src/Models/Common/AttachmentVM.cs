/*
 * Carries one attachment's metadata and the five visibility flags inherited from PrivacyVM,
 * holding content either as a Stream string or as raw bytes in file, depending on which
 * constructor built it.
 */
namespace Belrelix.Models.Common
{
    public class AttachmentVM: PrivacyVM
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public string ContentTypeSource { get; set; }
        public bool IsResume { get; set; }
        public string Stream { get; set; }
        public byte[] file { get; set; }

        public AttachmentVM() { }

        /// <summary>
        /// Sets the five visibility flags through the PrivacyVM constructor before filling the
        /// fields here; file stays null on this path.
        /// </summary>
        public AttachmentVM(int id, string name, string contentType, string contentTypeSource, bool isResume, string stream, 
            bool showAdmin, bool showManager, bool showUser, bool showExternal, bool showPublic) 
            : base (showAdmin, showManager, showUser, showExternal, showPublic)
        {
            Id = id;
            Name = name;
            ContentType = contentType;
            ContentTypeSource = contentTypeSource;
            IsResume = isResume;
            Stream = stream;
        }

        /// <summary>
        /// Fills only name, content type and bytes; Id stays 0, Stream stays null, and every
        /// visibility flag stays false from PrivacyVM's empty constructor.
        /// </summary>
        public AttachmentVM(string fileName, string contentType, byte[] fileBytes)
        {
            Name = fileName;
            ContentType = contentType;
            file = fileBytes;
        }
    }
}
