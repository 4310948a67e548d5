using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='QueryMap']"
    [Register("io/intercom/retrofit2/http/QueryMap", "", "IO.Intercom.Retrofit2.Http.IQueryMapInvoker")]
    public interface IQueryMap : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='QueryMap']/method[@name='encoded' and count(parameter)=0]"
        [Register ("encoded", "()Z", "GetEncodedHandler:IO.Intercom.Retrofit2.Http.IQueryMapInvoker, MivoNix")]
        bool Encoded ();
    }
}
