/*
 * Mirrors the Java Headers annotation as a managed attribute whose Value holds an array of
 * strings.
 */
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http
{
    [Annotation("io.intercom.retrofit2.http.Headers")]
    public class HeadersAttribute : System.Attribute
    {
        [Register("value")]
        public string[] Value { get; set; }
    }
}
