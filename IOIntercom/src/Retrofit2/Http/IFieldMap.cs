using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='FieldMap']"
    [Register("io/intercom/retrofit2/http/FieldMap", "", "IO.Intercom.Retrofit2.Http.IFieldMapInvoker")]
    public interface IFieldMap : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='FieldMap']/method[@name='encoded' and count(parameter)=0]"
        [Register ("encoded", "()Z", "GetEncodedHandler:IO.Intercom.Retrofit2.Http.IFieldMapInvoker, MivoNix")]
        bool Encoded ();
    }
}
