/*
 * Mirrors the Java HeaderMap annotation as a managed attribute with no properties.
 */
using Android.Runtime;

namespace IO.Intercom.Retrofit2.Http
{
    [Annotation("io.intercom.retrofit2.http.HeaderMap")]
    public class HeaderMapAttribute : System.Attribute
    {
    }
}
