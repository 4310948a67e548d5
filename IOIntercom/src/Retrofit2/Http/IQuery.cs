using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Query']"
    [Register("io/intercom/retrofit2/http/Query", "", "IO.Intercom.Retrofit2.Http.IQueryInvoker")]
    public interface IQuery : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Query']/method[@name='encoded' and count(parameter)=0]"
        [Register ("encoded", "()Z", "GetEncodedHandler:IO.Intercom.Retrofit2.Http.IQueryInvoker, MivoNix")]
        bool Encoded ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Query']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()Ljava/lang/String;", "GetValueHandler:IO.Intercom.Retrofit2.Http.IQueryInvoker, MivoNix")]
        string Value ();
    }
}
