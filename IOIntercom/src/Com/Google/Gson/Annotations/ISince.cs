using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Com.Google.Gson.Annotations
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.com.google.gson.annotations']/interface[@name='Since']"
    [Register("io/intercom/com/google/gson/annotations/Since", "", "IO.Intercom.Com.Google.Gson.Annotations.ISinceInvoker")]
    public interface ISince : IJavaObject, Java.Lang.Annotation.IAnnotation
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.com.google.gson.annotations']/interface[@name='Since']/method[@name='value' and count(parameter)=0]"
        [Register ("value", "()D", "GetValueHandler:IO.Intercom.Com.Google.Gson.Annotations.ISinceInvoker, MivoNix")]
        double Value ();
    }
}
