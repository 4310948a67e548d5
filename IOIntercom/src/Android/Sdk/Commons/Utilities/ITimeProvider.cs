/*
 * Binds the Java TimeProvider interface, whose one method, currentTimeMillis, returns a long.
 */
namespace IO.Intercom.Android.Sdk.Commons.Utilities
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/commons/utilities/TimeProvider", "", "IO.Intercom.Android.Sdk.Commons.Utilities.ITimeProviderInvoker")]
    public interface ITimeProvider : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The ()J descriptor means no arguments and a 64-bit Java long, which maps directly to C#
        /// long.
        /// </summary>
        [global::Android.Runtime.Register("currentTimeMillis", "()J", "GetCurrentTimeMillisHandler:IO.Intercom.Android.Sdk.Commons.Utilities.ITimeProviderInvoker, MivoNix")]
        long CurrentTimeMillis();
    }
}
