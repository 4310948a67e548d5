using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='QueryName']"
    [Register("io/intercom/retrofit2/http/QueryName", "", "IO.Intercom.Retrofit2.Http.IQueryNameInvoker")]
    public interface IQueryName : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='QueryName']/method[@name='encoded' and count(parameter)=0]"
        [Register ("encoded", "()Z", "GetEncodedHandler:IO.Intercom.Retrofit2.Http.IQueryNameInvoker, MivoNix")]
        bool Encoded ();
    }
}
