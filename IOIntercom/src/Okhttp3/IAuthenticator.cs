using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Authenticator']"
    [Register("io/intercom/okhttp3/Authenticator", "", "IO.Intercom.Okhttp3.IAuthenticatorInvoker")]
    public interface IAuthenticator : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Authenticator']/method[@name='authenticate' and count(parameter)=2 and parameter[1][@type='io.intercom.okhttp3.Route'] and parameter[2][@type='io.intercom.okhttp3.Response']]"
        [Register ("authenticate", "(Lio/intercom/okhttp3/Route;Lio/intercom/okhttp3/Response;)Lio/intercom/okhttp3/Request;", "GetAuthenticate_Lio_intercom_okhttp3_Route_Lio_intercom_okhttp3_Response_Handler:IO.Intercom.Okhttp3.IAuthenticatorInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Request? Authenticate (IO.Intercom.Okhttp3.Route? p0, IO.Intercom.Okhttp3.Response? p1);
    }
}
