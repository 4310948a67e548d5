using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Connection']"
    [Register("io/intercom/okhttp3/Connection", "", "IO.Intercom.Okhttp3.IConnectionInvoker")]
    public interface IConnection : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Connection']/method[@name='handshake' and count(parameter)=0]"
        [Register ("handshake", "()Lio/intercom/okhttp3/Handshake;", "GetHandshakeHandler:IO.Intercom.Okhttp3.IConnectionInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Handshake? Handshake ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Connection']/method[@name='protocol' and count(parameter)=0]"
        [Register ("protocol", "()Lio/intercom/okhttp3/Protocol;", "GetProtocolHandler:IO.Intercom.Okhttp3.IConnectionInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Protocol? Protocol ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Connection']/method[@name='route' and count(parameter)=0]"
        [Register ("route", "()Lio/intercom/okhttp3/Route;", "GetRouteHandler:IO.Intercom.Okhttp3.IConnectionInvoker, MivoNix")]
        IO.Intercom.Okhttp3.Route? Route ();

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Connection']/method[@name='socket' and count(parameter)=0]"
        [Register ("socket", "()Ljava/net/Socket;", "GetSocketHandler:IO.Intercom.Okhttp3.IConnectionInvoker, MivoNix")]
        Java.Net.Socket? Socket ();
    }
}
