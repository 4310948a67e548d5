using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Retrofit2
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Callback']"
    [Register("io/intercom/retrofit2/Callback", "", "IO.Intercom.Retrofit2.ICallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public interface ICallback : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Callback']/method[@name='onFailure' and count(parameter)=2 and parameter[1][@type='io.intercom.retrofit2.Call&lt;T&gt;'] and parameter[2][@type='java.lang.Throwable']]"
        [Register ("onFailure", "(Lio/intercom/retrofit2/Call;Ljava/lang/Throwable;)V", "GetOnFailure_Lio_intercom_retrofit2_Call_Ljava_lang_Throwable_Handler:IO.Intercom.Retrofit2.ICallbackInvoker, MivoNix")]
        void OnFailure (IO.Intercom.Retrofit2.ICall? p0, Java.Lang.Throwable? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.retrofit2']/interface[@name='Callback']/method[@name='onResponse' and count(parameter)=2 and parameter[1][@type='io.intercom.retrofit2.Call&lt;T&gt;'] and parameter[2][@type='io.intercom.retrofit2.Response&lt;T&gt;']]"
        [Register ("onResponse", "(Lio/intercom/retrofit2/Call;Lio/intercom/retrofit2/Response;)V", "GetOnResponse_Lio_intercom_retrofit2_Call_Lio_intercom_retrofit2_Response_Handler:IO.Intercom.Retrofit2.ICallbackInvoker, MivoNix")]
        void OnResponse (IO.Intercom.Retrofit2.ICall? p0, IO.Intercom.Retrofit2.Response? p1);
    }
}
