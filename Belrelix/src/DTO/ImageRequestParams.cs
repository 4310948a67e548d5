/*
 * Names one image by a nullable id, a size string and modified-date text. The constructor stores
 * all three as given, and a null id stays null.
 */
using Newtonsoft.Json;

namespace Belrelix.DTO
{
    public class ImageRequestParams
    {
        public int? Id { get; set; }
        public string Size { get; set; }
        public string DateModified { get; set; }

        public ImageRequestParams(int? id, string size, string datemodified)
        {
            Id = id;
            Size = size;
            DateModified = datemodified;
        }
    }
}
