using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='HTTP']"
    [Register("io/intercom/retrofit2/http/HTTP", "", "IO.Intercom.Retrofit2.Http.IHTTPInvoker")]
    public interface IHTTP : IJavaObject, Java.Lang.Annotation.IAnnotation
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='HTTP']/method[@name='hasBody' and count(parameter)=0]"
        bool HasBody {
            // The Java annotation member hasBody is exposed as a property, while method and path
            // stay methods. Because the JNI name stays "hasBody", reshaping this member on the
            // managed side never changes which Java member it calls.
            [Register ("hasBody", "()Z", "GetHasBodyHandler:IO.Intercom.Retrofit2.Http.IHTTPInvoker, MivoNix")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='HTTP']/method[@name='method' and count(parameter)=0]"
        [Register ("method", "()Ljava/lang/String;", "GetMethodHandler:IO.Intercom.Retrofit2.Http.IHTTPInvoker, MivoNix")]
        string Method ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='HTTP']/method[@name='path' and count(parameter)=0]"
        [Register ("path", "()Ljava/lang/String;", "GetPathHandler:IO.Intercom.Retrofit2.Http.IHTTPInvoker, MivoNix")]
        string Path ();
    }
}
