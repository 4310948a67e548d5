using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call.Factory']"
    [Register("io/intercom/okhttp3/Call$Factory", "", "IO.Intercom.Okhttp3.ICallFactoryInvoker")]
    public interface ICallFactory : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Call.Factory']/method[@name='newCall' and count(parameter)=1 and parameter[1][@type='io.intercom.okhttp3.Request']]"
        [Register ("newCall", "(Lio/intercom/okhttp3/Request;)Lio/intercom/okhttp3/Call;", "GetNewCall_Lio_intercom_okhttp3_Request_Handler:IO.Intercom.Okhttp3.ICallFactoryInvoker, MivoNix")]
        IO.Intercom.Okhttp3.ICall? NewCall (IO.Intercom.Okhttp3.Request? p0);
    }
}
