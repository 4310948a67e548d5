using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='CookieJar']"
    [Register("io/intercom/okhttp3/CookieJar", "", "IO.Intercom.Okhttp3.ICookieJarInvoker")]
    public interface ICookieJar : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='CookieJar']/method[@name='loadForRequest' and count(parameter)=1 and parameter[1][@type='io.intercom.okhttp3.HttpUrl']]"
        [Register ("loadForRequest", "(Lio/intercom/okhttp3/HttpUrl;)Ljava/util/List;", "GetLoadForRequest_Lio_intercom_okhttp3_HttpUrl_Handler:IO.Intercom.Okhttp3.ICookieJarInvoker, MivoNix")]
        IList<IO.Intercom.Okhttp3.Cookie>? LoadForRequest (IO.Intercom.Okhttp3.HttpUrl? p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='CookieJar']/method[@name='saveFromResponse' and count(parameter)=2 and parameter[1][@type='io.intercom.okhttp3.HttpUrl'] and parameter[2][@type='java.util.List&lt;io.intercom.okhttp3.Cookie&gt;']]"
        [Register ("saveFromResponse", "(Lio/intercom/okhttp3/HttpUrl;Ljava/util/List;)V", "GetSaveFromResponse_Lio_intercom_okhttp3_HttpUrl_Ljava_util_List_Handler:IO.Intercom.Okhttp3.ICookieJarInvoker, MivoNix")]
        void SaveFromResponse (IO.Intercom.Okhttp3.HttpUrl? p0, IList<IO.Intercom.Okhttp3.Cookie>? p1);
    }
}
