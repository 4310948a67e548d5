/*
 * Wraps the Java LastParticipatingAdmin model so managed code can read its fields and pass it
 * through an Android Parcel. Each getter-backed property calls the Java getter over JNI and wraps
 * or converts the result, and the static Creator, None and Null properties read Java static fields
 * again on each access. Every virtual member is paired with a static n_* callback and a
 * Get*Handler that creates and caches its delegate in a cb_* field on first request, which lets
 * Java calls reach managed overrides. The constructor builds the Java object from a Builder, and
 * every lookup goes through the shared _members table.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']"
    [global::Android.Runtime.Register("io/intercom/android/sdk/models/LastParticipatingAdmin", DoNotGenerateAcw = true)]
    public partial class LastParticipatingAdmin : global::Java.Lang.Object, global::Android.OS.IParcelable
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method; each stays null until its
        /// Get*Handler is first asked for it.
        /// </summary>
        static Delegate cb_getAvatar;
        static Delegate cb_getFirstName;
        static Delegate cb_getIntro;
        static Delegate cb_isActive;
        static Delegate cb_getJobTitle;
        static Delegate cb_getLastActiveAt;
        static Delegate cb_getLinkedIn;
        static Delegate cb_getLocation;
        static Delegate cb_getTwitter;
        static Delegate cb_describeContents;
        static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

        // Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/field[@name='CREATOR']"
        [Register("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator {
            get {
                // Reads the static CREATOR field on each access and wraps the returned local
                // reference, taking over ownership of it.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/field[@name='NONE']"
        [Register("NONE")]
        public static global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin None {
            get {
                // Same static-field read for NONE; no managed copy is cached between calls.
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin>(_members.StaticFields.GetObjectValue("NONE.Lio/intercom/android/sdk/models/LastParticipatingAdmin;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/field[@name='NULL']"
        [Register("NULL")]
        public static global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin Null {
            get {
                // Reads the NULL static field; the static IsNull method further down asks Java
                // whether a given instance counts as null.
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin>(_members.StaticFields.GetObjectValue("NULL.Lio/intercom/android/sdk/models/LastParticipatingAdmin;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI handle of the Java model class as resolved by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Lets base-class helpers dispatch through this type's member table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Used with ThresholdType so the runtime can tell an exact instance of this Java class
        /// from one created for a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists, such as one returned from a getter or
        /// builder; transfer decides who frees the handle.
        /// </summary>
        protected LastParticipatingAdmin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/constructor[@name='LastParticipatingAdmin' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.LastParticipatingAdmin.Builder']]"
        [Register (".ctor", "(Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;)V", "")]
        public unsafe LastParticipatingAdmin (global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin.Builder builder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a subclass already attached a Java object, returning here avoids creating a
            // second one.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null builder is passed as a zero handle, which Java receives as null.
            __args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;)V", GetType (), __args);
            // The handle is set between Start and Finish so that callbacks made while the Java
            // constructor runs can reach this wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lio/intercom/android/sdk/models/LastParticipatingAdmin$Builder;)V", this, __args);
            // Keeps the builder wrapper reachable until the Java constructor has returned, so its
            // handle cannot be released while Java is still using it.
            GC.KeepAlive (builder);
        }

        /// <summary>
        /// Handler named in the Register attribute on the Avatar getter; the runtime asks for it
        /// when a managed subclass overrides that property.
        /// </summary>
        static Delegate GetGetAvatarHandler ()
        {
            // The delegate is built once and reused, so later requests return the same wrapped
            // callback.
            if (cb_getAvatar == null)
                cb_getAvatar = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAvatar);
            return cb_getAvatar;
        }

        /// <summary>
        /// Entry point when Java calls getAvatar on an object backed by a managed subclass.
        /// </summary>
        static IntPtr n_GetAvatar (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: the reference belongs to the Java caller, so the wrapper must not
            // free it.
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, so an override runs, and hands Java a new local
            // reference to the result.
            return JNIEnv.ToLocalJniHandle (__this.Avatar);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getAvatar' and count(parameter)=0]"
        public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Avatar Avatar {
            // The third Register argument names the handler method above that links a Java call to
            // a managed override.
            [Register ("getAvatar", "()Lio/intercom/android/sdk/models/Avatar;", "GetGetAvatarHandler")]
            get {
                const string __id = "getAvatar.()Lio/intercom/android/sdk/models/Avatar;";
                // Virtual invoke, so a Java subclass's override of getAvatar is the one that runs.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Avatar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lazy-cache pattern as the Avatar handler, for getFirstName.
        /// </summary>
        static Delegate GetGetFirstNameHandler ()
        {
            if (cb_getFirstName == null)
                cb_getFirstName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFirstName);
            return cb_getFirstName;
        }

        static IntPtr n_GetFirstName (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Strings go back to Java as a new Java string made from the managed value rather than
            // as a wrapped object handle.
            return JNIEnv.NewString (__this.FirstName);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getFirstName' and count(parameter)=0]"
        public virtual unsafe string FirstName {
            [Register ("getFirstName", "()Ljava/lang/String;", "GetGetFirstNameHandler")]
            get {
                const string __id = "getFirstName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts the Java string into a managed string and takes over its local
                // reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetIntroHandler ()
        {
            if (cb_getIntro == null)
                cb_getIntro = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntro);
            return cb_getIntro;
        }

        /// <summary>
        /// Callback for getIntro from Java.
        /// </summary>
        static IntPtr n_GetIntro (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same string conversion as the FirstName callback.
            return JNIEnv.NewString (__this.Intro);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getIntro' and count(parameter)=0]"
        public virtual unsafe string Intro {
            [Register ("getIntro", "()Ljava/lang/String;", "GetGetIntroHandler")]
            get {
                const string __id = "getIntro.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Takes over the returned reference and converts it to a managed string.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the callback for the boolean getter isActive.
        /// </summary>
        static Delegate GetIsActiveHandler ()
        {
            if (cb_isActive == null)
                cb_isActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsActive);
            return cb_isActive;
        }

        static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Booleans cross JNI as plain values, so no handle has to be created or freed.
            return __this.IsActive;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='isActive' and count(parameter)=0]"
        public virtual unsafe bool IsActive {
            // The "()Z" signature is a Java boolean getter with no arguments.
            [Register ("isActive", "()Z", "GetIsActiveHandler")]
            get {
                const string __id = "isActive.()Z";
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                // The boolean call already returns a managed bool, so no conversion is needed.
                return __rm;
            }
        }

        static Delegate GetGetJobTitleHandler ()
        {
            if (cb_getJobTitle == null)
                cb_getJobTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetJobTitle);
            return cb_getJobTitle;
        }

        static IntPtr n_GetJobTitle (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Callback for getJobTitle, returning a new Java string.
            return JNIEnv.NewString (__this.JobTitle);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getJobTitle' and count(parameter)=0]"
        public virtual unsafe string JobTitle {
            [Register ("getJobTitle", "()Ljava/lang/String;", "GetGetJobTitleHandler")]
            get {
                const string __id = "getJobTitle.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // Converts and takes over the Java string result.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the callback for getLastActiveAt, which returns a Java long.
        /// </summary>
        static Delegate GetGetLastActiveAtHandler ()
        {
            if (cb_getLastActiveAt == null)
                cb_getLastActiveAt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastActiveAt);
            return cb_getLastActiveAt;
        }

        static long n_GetLastActiveAt (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value goes back unchanged as a 64-bit integer.
            return __this.LastActiveAt;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getLastActiveAt' and count(parameter)=0]"
        public virtual unsafe long LastActiveAt {
            // "()J" is the JNI signature of a Java method that takes nothing and returns a long.
            [Register ("getLastActiveAt", "()J", "GetGetLastActiveAtHandler")]
            get {
                const string __id = "getLastActiveAt.()J";
                // Int64 invoke matches the Java long return.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Callback handler for the LinkedIn account getter.
        /// </summary>
        static Delegate GetGetLinkedInHandler ()
        {
            if (cb_getLinkedIn == null)
                cb_getLinkedIn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkedIn);
            return cb_getLinkedIn;
        }

        static IntPtr n_GetLinkedIn (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the overriding property's SocialAccount in a new local reference for Java.
            return JNIEnv.ToLocalJniHandle (__this.LinkedIn);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getLinkedIn' and count(parameter)=0]"
        public virtual unsafe global::IO.Intercom.Android.Sdk.Models.SocialAccount LinkedIn {
            [Register ("getLinkedIn", "()Lio/intercom/android/sdk/models/SocialAccount;", "GetGetLinkedInHandler")]
            get {
                const string __id = "getLinkedIn.()Lio/intercom/android/sdk/models/SocialAccount;";
                // Virtual object call; the result is wrapped as a SocialAccount.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.SocialAccount> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetLocationHandler ()
        {
            if (cb_getLocation == null)
                cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
            return cb_getLocation;
        }

        static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the Location from the property as a new local reference for Java.
            return JNIEnv.ToLocalJniHandle (__this.Location);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getLocation' and count(parameter)=0]"
        public virtual unsafe global::IO.Intercom.Android.Sdk.Models.Location Location {
            [Register ("getLocation", "()Lio/intercom/android/sdk/models/Location;", "GetGetLocationHandler")]
            get {
                const string __id = "getLocation.()Lio/intercom/android/sdk/models/Location;";
                // Virtual object call for getLocation; the wrapper takes over the returned
                // reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetTwitterHandler ()
        {
            if (cb_getTwitter == null)
                cb_getTwitter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitter);
            return cb_getTwitter;
        }

        static IntPtr n_GetTwitter (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Twitter uses the same SocialAccount type as LinkedIn; only the Java getter differs.
            return JNIEnv.ToLocalJniHandle (__this.Twitter);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='getTwitter' and count(parameter)=0]"
        public virtual unsafe global::IO.Intercom.Android.Sdk.Models.SocialAccount Twitter {
            [Register ("getTwitter", "()Lio/intercom/android/sdk/models/SocialAccount;", "GetGetTwitterHandler")]
            get {
                const string __id = "getTwitter.()Lio/intercom/android/sdk/models/SocialAccount;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.SocialAccount> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Caches the callback for describeContents, part of the Parcelable contract.
        /// </summary>
        static Delegate GetDescribeContentsHandler ()
        {
            if (cb_describeContents == null)
                cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
            return cb_describeContents;
        }

        static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual method so an override supplies the value Java sees.
            return __this.DescribeContents ();
        }

        [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
        public virtual unsafe int DescribeContents ()
        {
            // "()I": no arguments, returns a Java int.
            const string __id = "describeContents.()I";
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='LastParticipatingAdmin']/method[@name='isNull' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.models.LastParticipatingAdmin']]"
        [Register ("isNull", "(Lio/intercom/android/sdk/models/LastParticipatingAdmin;)Z", "")]
        public static unsafe bool IsNull (global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin admin)
        {
            // Static method, so it is called on the class and not on an instance.
            const string __id = "isNull.(Lio/intercom/android/sdk/models/LastParticipatingAdmin;)Z";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null admin is passed as a zero handle and reaches Java as null.
            __args [0] = new JniArgumentValue ((admin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) admin).Handle);
            var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
            bool __result = __rm;
            // Keeps the argument wrapper alive until Java has finished using its handle.
            GC.KeepAlive (admin);
            return __result;
        }

        /// <summary>
        /// Handler for writeToParcel; its delegate type has no return value because the Java method
        /// is void.
        /// </summary>
        static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
        {
            if (cb_writeToParcel_Landroid_os_Parcel_I == null)
                cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
            return cb_writeToParcel_Landroid_os_Parcel_I;
        }

        static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
        {
            global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.LastParticipatingAdmin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Parcel without taking ownership, since the Java caller still owns that
            // reference.
            global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
            // The raw int flags from Java become the managed enum without any range check.
            global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
            // Calls the virtual method so an override does the writing.
            __this.WriteToParcel (dest, flags);
        }

        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
        public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            // A null Parcel is passed to Java as a null reference.
            __args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
            // The enum goes to Java as its underlying int value.
            __args [1] = new JniArgumentValue ((int) flags);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the Parcel wrapper alive until the Java write has returned.
            GC.KeepAlive (dest);
        }

        /// <summary>
        /// Binds the Java class path to this managed type; every getter, static field, constructor
        /// and callback looks up IDs through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/LastParticipatingAdmin", typeof (LastParticipatingAdmin));
    }
}
