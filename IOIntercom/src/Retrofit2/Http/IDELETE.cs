using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='DELETE']"
    [Register("io/intercom/retrofit2/http/DELETE", "", "IO.Intercom.Retrofit2.Http.IDELETEInvoker")]
    public interface IDELETE : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='DELETE']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()Ljava/lang/String;", "GetValueHandler:IO.Intercom.Retrofit2.Http.IDELETEInvoker, MivoNix")]
        string Value ();
    }
}
