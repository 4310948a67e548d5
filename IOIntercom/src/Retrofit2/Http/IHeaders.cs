using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Headers']"
    [Register("io/intercom/retrofit2/http/Headers", "", "IO.Intercom.Retrofit2.Http.IHeadersInvoker")]
    public interface IHeaders : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Headers']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()[Ljava/lang/String;", "GetValueHandler:IO.Intercom.Retrofit2.Http.IHeadersInvoker, MivoNix")]
        string[] Value ();
    }
}
