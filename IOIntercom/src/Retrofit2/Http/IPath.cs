using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Path']"
    [Register("io/intercom/retrofit2/http/Path", "", "IO.Intercom.Retrofit2.Http.IPathInvoker")]
    public interface IPath : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Path']/method[@name='encoded' and count(parameter)=0]"
        [Register ("encoded", "()Z", "GetEncodedHandler:IO.Intercom.Retrofit2.Http.IPathInvoker, MivoNix")]
        bool Encoded ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='Path']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()Ljava/lang/String;", "GetValueHandler:IO.Intercom.Retrofit2.Http.IPathInvoker, MivoNix")]
        string Value ();
    }
}
