using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Okhttp3.Internal.Tls
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.okhttp3.internal.tls']/interface[@name='TrustRootIndex']"
    [Register("io/intercom/okhttp3/internal/tls/TrustRootIndex", "", "IO.Intercom.Okhttp3.Internal.Tls.ITrustRootIndexInvoker")]
    public interface ITrustRootIndex : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.okhttp3.internal.tls']/interface[@name='TrustRootIndex']/method[@name='findByIssuerAndSignature' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509Certificate']]"
        [Register ("findByIssuerAndSignature", "(Ljava/security/cert/X509Certificate;)Ljava/security/cert/X509Certificate;", "GetFindByIssuerAndSignature_Ljava_security_cert_X509Certificate_Handler:IO.Intercom.Okhttp3.Internal.Tls.ITrustRootIndexInvoker, MivoNix")]
        Java.Security.Cert.X509Certificate? FindByIssuerAndSignature (Java.Security.Cert.X509Certificate? p0);
    }
}
