using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Callback']"
    [Register("io/intercom/okhttp3/Callback", "", "IO.Intercom.Okhttp3.ICallbackInvoker")]
    public interface ICallback : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Callback']/method[@name='onFailure' and count(parameter)=2 and parameter[1][@type='io.intercom.okhttp3.Call'] and parameter[2][@type='java.io.IOException']]"
        [Register ("onFailure", "(Lio/intercom/okhttp3/Call;Ljava/io/IOException;)V", "GetOnFailure_Lio_intercom_okhttp3_Call_Ljava_io_IOException_Handler:IO.Intercom.Okhttp3.ICallbackInvoker, MivoNix")]
        void OnFailure (IO.Intercom.Okhttp3.ICall? p0, Java.IO.IOException? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Callback']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='io.intercom.okhttp3.Call'] and parameter[2][@type='io.intercom.okhttp3.Response']]"
        [Register ("onResponse", "(Lio/intercom/okhttp3/Call;Lio/intercom/okhttp3/Response;)V", "GetOnResponse_Lio_intercom_okhttp3_Call_Lio_intercom_okhttp3_Response_Handler:IO.Intercom.Okhttp3.ICallbackInvoker, MivoNix")]
        void OnResponse (IO.Intercom.Okhttp3.ICall? p0, IO.Intercom.Okhttp3.Response? p1);
    }
}
