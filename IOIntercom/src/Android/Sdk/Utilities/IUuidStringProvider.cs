/*
 * Binds the Java UuidStringProvider interface. Its one method, newUuidString, takes no arguments
 * and returns a Java String as a C# string.
 */
namespace IO.Intercom.Android.Sdk.Utilities
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/utilities/UuidStringProvider", "", "IO.Intercom.Android.Sdk.Utilities.IUuidStringProviderInvoker")]
    public interface IUuidStringProvider : global::Android.Runtime.IJavaObject
    {
        [global::Android.Runtime.Register("newUuidString", "()Ljava/lang/String;", "GetNewUuidStringHandler:IO.Intercom.Android.Sdk.Utilities.IUuidStringProviderInvoker, MivoNix")]
        string NewUuidString();
    }
}
