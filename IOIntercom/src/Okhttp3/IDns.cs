using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Dns']"
    [Register("io/intercom/okhttp3/Dns", "", "IO.Intercom.Okhttp3.IDnsInvoker")]
    public interface IDns : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3']/interface[@name='Dns']/method[@name='lookup' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("lookup", "(Ljava/lang/String;)Ljava/util/List;", "GetLookup_Ljava_lang_String_Handler:IO.Intercom.Okhttp3.IDnsInvoker, MivoNix")]
        IList<Java.Net.InetAddress>? Lookup (string? p0);
    }
}
