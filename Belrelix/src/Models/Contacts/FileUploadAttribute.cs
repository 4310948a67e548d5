/*
 * Describes an uploaded file by string id, name, content type and source, and a download URL.
 */
namespace Belrelix.Models.Contacts
{
    public class FileUploadAttribute
    {
        public string Id { get; set; }
        public string ContentType { get; set; }
        public string Name { get; set; }
        public string ContentTypeSource { get; set; }
        public string DownloadUrl { get; set; }
    }
}
