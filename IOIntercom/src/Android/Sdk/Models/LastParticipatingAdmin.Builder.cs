/*
 * Wraps a Java builder object for LastParticipatingAdmin so managed code can fill it in and
 * produce the model. Each With* call turns its managed string into a Java string, calls the
 * matching Java builder method over JNI, and wraps the builder object Java returns, so the calls
 * can be chained. Build then asks the Java builder for the finished LastParticipatingAdmin and
 * wraps it. Every call finds its Java class and method IDs through the shared static _members
 * table, keyed by name plus JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models
{
    public partial class LastParticipatingAdmin
    {
        // Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']"
        [global::Android.Runtime.Register ("io/intercom/android/sdk/models/LastParticipatingAdmin$Builder", DoNotGenerateAcw=true)]
        public sealed class Builder : global::Java.Lang.Object {

            /// <summary>
            /// Raw JNI handle of the Java builder class, as resolved by _members.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Hands the base Java.Lang.Object the same member table, so its helpers dispatch
            /// through this class's Java type.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// The base object compares against this class handle to tell a plain wrapper of this
            /// Java class apart from a managed subclass.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed counterpart of the threshold class above, also taken from _members.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java reference; transfer says whether this wrapper takes ownership
            /// of that handle or leaves it with the caller.
            /// </summary>
            internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']/constructor[@name='LastParticipatingAdmin.Builder' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {

                // A derived constructor may already have attached a Java object, and creating a
                // second one would orphan it.
                if (Handle != IntPtr.Zero)
                    return;

                // Allocates the Java object for the no-argument "()V" constructor without running
                // the constructor yet.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The handle is attached before FinishCreateInstance runs, so any callback from
                // the Java constructor into managed code finds this wrapper.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']/method[@name='build' and count(parameter)=0]"
            [Register ("build", "()Lio/intercom/android/sdk/models/LastParticipatingAdmin;", "")]
            public unsafe global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin Build ()
            {
                // Methods are looked up by a "name.signature" key, which tells apart Java
                // overloads that share a name.
                const string __id = "build.()Lio/intercom/android/sdk/models/LastParticipatingAdmin;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // The local reference from Java passes to the returned wrapper, so it is not freed
                // here.
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']/method[@name='withFirstName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withFirstName", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder WithFirstName (string firstName)
            {
                const string __id = "withFirstName.(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;";
                // Makes a JNI local reference to a Java copy of the string, which must be freed
                // once the call ends.
                IntPtr native_firstName = JNIEnv.NewString (firstName);
                // The finally block frees the local reference even if the Java method throws, so
                // repeated calls do not fill the JNI local reference table.
                try {
                    // One stack slot holds the single argument and is gone when the method
                    // returns.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_firstName);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_firstName);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']/method[@name='withIntro' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withIntro", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder WithIntro (string intro)
            {
                // Same pattern as WithFirstName, using the withIntro method key.
                const string __id = "withIntro.(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;";
                IntPtr native_intro = JNIEnv.NewString (intro);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_intro);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_intro);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin.Builder']/method[@name='withJobTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("withJobTitle", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;", "")]
            public unsafe global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder WithJobTitle (string job_title)
            {
                // Same pattern again; the Java method name differs from the managed parameter
                // spelling, so the key has to match the Java signature exactly.
                const string __id = "withJobTitle.(Ljava/lang/String;)Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;";
                IntPtr native_job_title = JNIEnv.NewString (job_title);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_job_title);
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Freed on every path, including when the Java call fails.
                    JNIEnv.DeleteLocalRef (native_job_title);
                }
            }

            /// <summary>
            /// Ties the Java class path to this managed type; each member above resolves its class
            /// and method IDs through this one table.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/LastParticipatingAdmin$Builder", typeof (LastParticipatingAdmin.Builder));
        }
    }
}
