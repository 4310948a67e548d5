/*
 * Declares a managed attribute tied to the Java annotation io.intercom.retrofit2.http.HTTP,
 * exposing Method and Path strings.
 */
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http
{
    [Annotation("io.intercom.retrofit2.http.HTTP")]
    public class HTTPAttribute : System.Attribute
    {
        [Register("method")]
        public string Method { get; set; }

        [Register("path")]
        public string Path { get; set; }
    }
}
