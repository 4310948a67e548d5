/*
 * Mirrors the Java Header annotation as a managed attribute holding a single Value string.
 */
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http
{
    [Annotation("io.intercom.retrofit2.http.Header")]
    public class HeaderAttribute : System.Attribute
    {
        [Register("value")]
        public string Value { get; set; }
    }
}
