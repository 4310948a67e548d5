using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Part']"
    [Register("io/intercom/retrofit2/http/Part", "", "IO.Intercom.Retrofit2.Http.IPartInvoker")]
    public interface IPart : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Part']/method[@name='encoding' and count(parameter)=0]"
        [Register ("encoding", "()Ljava/lang/String;", "GetEncodingHandler:IO.Intercom.Retrofit2.Http.IPartInvoker, MivoNix")]
        string Encoding ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Part']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()Ljava/lang/String;", "GetValueHandler:IO.Intercom.Retrofit2.Http.IPartInvoker, MivoNix")]
        string Value ();
    }
}
