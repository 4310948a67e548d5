using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='PartMap']"
    [Register("io/intercom/retrofit2/http/PartMap", "", "IO.Intercom.Retrofit2.Http.IPartMapInvoker")]
    public interface IPartMap : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2.http']/interface[@name='PartMap']/method[@name='encoding' and count(parameter)=0]"
        [Register ("encoding", "()Ljava/lang/String;", "GetEncodingHandler:IO.Intercom.Retrofit2.Http.IPartMapInvoker, MivoNix")]
        string Encoding ();
    }
}
