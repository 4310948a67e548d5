/*
 * Exposes a Java participant model class, its nested builder and a concrete invoker subclass to C#
 * through JNI. Calls from C# go through the shared _members table: each wrapper sends a
 * "name.signature" key. Wrappers that take strings turn them into JNI local references and free
 * those in finally blocks. Each wrapper then wraps the returned handle as a managed object. Calls
 * from Java into a C# subclass run the other way: the Register attributes name connector methods
 * that lazily build and cache a delegate, and each delegate's n_ method finds the C# peer, calls
 * the overridden member and converts the result back into a JNI value. ParticipantInvoker gives
 * bodies to the abstract members by dispatching them straight to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Participant", DoNotGenerateAcw=true)]
	public abstract class Participant : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/field[@name='ADMIN_TYPE']"
		[global::Android.Runtime.Register ("ADMIN_TYPE")]
		public const string AdminType = (string) "admin";
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getAvatar' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAvatar", "()Lio/intercom/android/sdk/models/Avatar;", "GetGetAvatarHandler")]
		public abstract global::IO.Intercom.Android.Sdk.Models.Avatar? Avatar { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getEmail' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
		public abstract string? Email { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getForename' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getForename", "()Ljava/lang/String;", "GetGetForenameHandler")]
		public virtual unsafe string? Forename {
			// Calls the Java getForename and converts the returned Java string into a C# string; a
			// null Java string comes back as null.
			get {
				const string __id = "getForename.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod dispatches virtually only when this object is exactly
				// the bound type. For a C# subclass it calls the Java body non-virtually, so
				// base.Forename inside an override reaches Java instead of looping back into the
				// override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it once the text has been read.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
		public abstract string? Id { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='isAdmin' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isAdmin", "()Z", "GetIsAdminHandler")]
		public virtual unsafe bool IsAdmin {
			// Follows the same virtual or non-virtual rule as Forename; the JNI boolean comes back
			// as a plain bool, so no reference needs releasing.
			get {
				const string __id = "isAdmin.()Z";
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='isBot' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isBot", "()Ljava/lang/Boolean;", "GetIsBotHandler")]
		public abstract global::Java.Lang.Boolean? IsBot ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		public abstract string? Name { get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
		public abstract string? Type { get; }

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/field[@name='CREATOR']"
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			// Reads the Java static CREATOR field on every access, with no caching on the C# side;
			// Android's Parcelable contract uses this creator to rebuild instances from a Parcel.
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take over and release the local reference
				// produced by the field read.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='create' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='io.intercom.android.sdk.models.Avatar'] and parameter[6][@type='java.lang.Boolean']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/models/Avatar;Ljava/lang/Boolean;)Lio/intercom/android/sdk/models/Participant;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Models.Participant Create (string? id, string? name, string? type, string? email, global::IO.Intercom.Android.Sdk.Models.Avatar? avatar, global::Java.Lang.Boolean? isBot)
		{
			// Each of the four strings becomes a new JNI local reference. The finally block
			// deletes all four even when the Java call throws, so repeated calls do not fill the
			// local reference table.
			IntPtr native_id = JNIEnv.NewString (id);

			IntPtr native_name = JNIEnv.NewString (name);

			IntPtr native_type = JNIEnv.NewString (type);

			IntPtr native_email = JNIEnv.NewString (email);

			// The key pairs the Java method name with its JNI signature; _members resolves the
			// static method ID from this key.
			const string __id = "create.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lio/intercom/android/sdk/models/Avatar;Ljava/lang/Boolean;)Lio/intercom/android/sdk/models/Participant;";
			try {
				// Six stack slots, one per Java parameter, filled in signature order: id, name,
				// type, email, avatar, isBot.
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_id);
				__args [1] = new JniArgumentValue (native_name);
				__args [2] = new JniArgumentValue (native_type);
				__args [3] = new JniArgumentValue (native_email);
				// Avatar and isBot are already Java objects, so their handles are passed as they
				// are and are not deleted here; their C# wrappers keep owning them. A null
				// argument becomes a null JNI reference.
				__args [4] = new JniArgumentValue (avatar == null ? IntPtr.Zero : ((global::Java.Lang.Object) avatar).Handle);
				__args [5] = new JniArgumentValue (isBot == null ? IntPtr.Zero : ((global::Java.Lang.Object) isBot).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over the returned local reference and returns the C# peer for
				// the new Java participant.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletion order does not matter; each reference is independent and was created
				// before the try block.
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_email);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/field[@name='NULL']"
		[global::Android.Runtime.Register ("NULL")]
		public static global::IO.Intercom.Android.Sdk.Models.Participant Null {
			// Reads the Java static NULL field on each access and wraps the object stored there;
			// the C# side keeps no copy.
			get {
				const string __id = "NULL.Lio/intercom/android/sdk/models/Participant;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Part of the Parcelable contract; the call is forwarded to Java under the same
			// virtual or non-virtual rule as Forename, and the int passes back unchanged.
			const string __id = "describeContents.()I";
			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='isUserWithId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isUserWithId", "(Ljava/lang/String;)Z", "GetIsUserWithId_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsUserWithId (string? userId)
		{
			// The user id becomes a local reference that the finally block deletes whether or not
			// the Java call throws.
			var native_userId = JNIEnv.NewString (userId);
			const string __id = "isUserWithId.(Ljava/lang/String;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				// The Java boolean result is returned directly; only the string argument needed
				// cleanup.
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Writes this participant into the given Parcel through the Java implementation.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			var __args = stackalloc JniArgumentValue [2];
			// A null Parcel reaches Java as a null reference; the C# side does no check of its
			// own.
			__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			// The flags enum is passed as its underlying int, so any combination of bits goes
			// through unchanged.
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached connector delegate for getAvatar; it is built on the first request and reused for
		/// every later Java call into a C# override.
		/// </summary>
		static Delegate? cb_getAvatar;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Avatar; the runtime asks for it when a C# subclass
		/// overrides Avatar, so Java calls to getAvatar land in n_GetAvatar.
		/// </summary>
		static Delegate GetGetAvatarHandler ()
		{
			// On the first call this builds the delegate through JNINativeWrapper; later calls
			// skip the build and return the cached instance.
			if (cb_getAvatar == null)
				cb_getAvatar = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAvatar);
			return cb_getAvatar;
		}

		/// <summary>
		/// Entry point from Java; jnienv and native__this come straight from the JNI call.
		/// </summary>
		static IntPtr n_GetAvatar (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI caller; GetObject only
			// looks up or creates the C# peer and leaves the reference alone.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference for Java to own; a null Avatar
			// becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Avatar);
		}

		static Delegate? cb_getEmail;
#pragma warning disable 0169
		static Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEmail);
			return cb_getEmail;
		}

		/// <summary>
		/// Follows the same pattern as n_GetAvatar, but the string result is turned into a fresh
		/// Java string whose local reference passes to the caller.
		/// </summary>
		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Email);
		}

		static Delegate? cb_getForename;
#pragma warning disable 0169
		static Delegate GetGetForenameHandler ()
		{
			if (cb_getForename == null)
				cb_getForename = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetForename);
			return cb_getForename;
		}

		/// <summary>
		/// Reaches the C# Forename, which may be an override or the base wrapper that calls back
		/// into Java non-virtually.
		/// </summary>
		static IntPtr n_GetForename (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Forename becomes a null Java reference rather than an empty string.
			return JNIEnv.NewString (__this.Forename);
		}

		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's Id into a new Java string for the caller.
			return JNIEnv.NewString (__this.Id);
		}

		static Delegate? cb_isAdmin;
#pragma warning disable 0169
		static Delegate GetIsAdminHandler ()
		{
			if (cb_isAdmin == null)
				cb_isAdmin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAdmin);
			return cb_isAdmin;
		}

		/// <summary>
		/// Returns the override's bool directly; JNI booleans need no reference handling.
		/// </summary>
		static bool n_IsAdmin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAdmin;
		}

		static Delegate? cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's Name into a new Java string for the caller.
			return JNIEnv.NewString (__this.Name);
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's Type into a new Java string for the caller.
			return JNIEnv.NewString (__this.Type);
		}

		static Delegate? cb_isBot;
#pragma warning disable 0169
		static Delegate GetIsBotHandler ()
		{
			if (cb_isBot == null)
				cb_isBot = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsBot);
			return cb_isBot;
		}

		/// <summary>
		/// IsBot yields a nullable Java Boolean rather than a bool, so an unknown value reaches
		/// Java as a null reference instead of false.
		/// </summary>
		static IntPtr n_IsBot (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IsBot ());
		}

		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// The int result of the override passes straight back to Java.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}

		static Delegate? cb_isUserWithId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsUserWithId_Ljava_lang_String_Handler ()
		{
			if (cb_isUserWithId_Ljava_lang_String_ == null)
				cb_isUserWithId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsUserWithId_Ljava_lang_String_);
			return cb_isUserWithId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the Java this handle plus the user id string handle, both owned by the JNI
		/// caller.
		/// </summary>
		static bool n_IsUserWithId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The userId argument is read with DoNotTransfer because it belongs to the caller's
			// JNI frame, which releases it.
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsUserWithId (userId);
			return __ret;
		}

		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Bridges Java writeToParcel calls into a C# override of WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Models.Participant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Parcel handle is wrapped without taking ownership, so the Java caller still
			// controls the Parcel.
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			// The cast back from the raw int keeps every bit, including values the enum does not
			// name.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		/// <summary>
		/// Per-class JNI lookup table: it holds the Java class reference and the method and field
		/// IDs resolved from the keys above. The new modifier hides the base table, so lookups here
		/// resolve against this Java class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/Participant", typeof (Participant));

		/// <summary>
		/// Raw handle of the Java class reference held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overridden so the base Java.Lang.Object machinery uses this class's lookup table instead
		/// of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and C# type that the runtime
		/// compares the instance against when it chooses between virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/constructor[@name='Participant' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Participant () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, for
			// example when Java created the object first and then built its C# peer, so
			// construction stops and no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a C# subclass get an instance of its own Java class
			// instead of the bound base class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so any
			// virtual call the constructor makes back into C# already finds this peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected Participant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Participant$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lio/intercom/android/sdk/models/Participant;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Participant Build ()
			{
				// build takes no arguments; the resulting Java object is wrapped as a Participant,
				// and the wrapper takes over its local reference.
				const string __id = "build.()Lio/intercom/android/sdk/models/Participant;";
				// InvokeAbstractObjectMethod always dispatches virtually; it has none of the
				// non-virtual path used by the Participant members.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/method[@name='withEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withEmail", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Participant.Builder WithEmail (string? email)
			{
				// Like every with* setter here, the string becomes a local reference freed in
				// finally, and the returned Java builder is wrapped so calls can be chained.
				var native_email = JNIEnv.NewString (email);
				const string __id = "withEmail.(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_email);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_email);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/method[@name='withId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withId", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Participant.Builder WithId (string? id)
			{
				// The id string is released in finally once Java has used it.
				var native_id = JNIEnv.NewString (id);
				const string __id = "withId.(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_id);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_id);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/method[@name='withName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withName", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Participant.Builder WithName (string? name)
			{
				// The name string is released in finally once Java has used it.
				var native_name = JNIEnv.NewString (name);
				const string __id = "withName.(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/method[@name='withType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("withType", "(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;", "")]
			public unsafe global::IO.Intercom.Android.Sdk.Models.Participant.Builder WithType (string? type)
			{
				// The type string is released in finally once Java has used it.
				var native_type = JNIEnv.NewString (type);
				const string __id = "withType.(Ljava/lang/String;)Lio/intercom/android/sdk/models/Participant$Builder;";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_type);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Participant.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_type);
				}
			}

			/// <summary>
			/// Builder's own lookup table, bound to the nested Java class name with its dollar-sign
			/// separator; it hides the table inherited from Java.Lang.Object.
			/// </summary>
			internal new static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/models/Participant$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant.Builder']/constructor[@name='Participant.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Uses the same guard as the Participant constructor: an instance that already has
				// a Java peer skips creating another.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle is attached before the Java constructor runs, in the same order as in
				// Participant.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Wrapping constructor used when an existing Java builder reference becomes a C#
			/// object.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	/// <summary>
	/// Registered to the same Java class as Participant, so it can stand in as a concrete C# type
	/// for a Java participant object when the abstract base cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/models/Participant", DoNotGenerateAcw=true)]
	internal class ParticipantInvoker : Participant {

		/// <summary>
		/// Only a wrapping constructor exists: this type never creates Java objects and only stands
		/// for existing ones.
		/// </summary>
		public ParticipantInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the invoker's own table, keyed to the same Java class but naming this invoker as
		/// the managed type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getAvatar' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAvatar", "()Lio/intercom/android/sdk/models/Avatar;", "GetGetAvatarHandler")]
		public override unsafe global::IO.Intercom.Android.Sdk.Models.Avatar? Avatar {
			// Each override here calls its Java method through InvokeAbstract, always virtually,
			// so the concrete Java class of the object supplies the body.
			get {
				const string __id = "getAvatar.()Lio/intercom/android/sdk/models/Avatar;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Has no null-forgiving operator: a null Java avatar comes back as null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Models.Avatar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getEmail' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
		public override unsafe string? Email {
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// A null Java string gives a null C# string; the local reference is released after
				// conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
		public override unsafe string? Id {
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Has the same conversion and release rule as Email.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='isBot' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isBot", "()Ljava/lang/Boolean;", "GetIsBotHandler")]
		public override unsafe global::Java.Lang.Boolean? IsBot ()
		{
			// isBot returns a boxed Java Boolean, so there are three outcomes: true, false or null
			// when Java returns null.
			const string __id = "isBot.()Ljava/lang/Boolean;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		public override unsafe string? Name {
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Has the same conversion and release rule as Email.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.models']/class[@name='Participant']/method[@name='getType' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
		public override unsafe string? Type {
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Has the same conversion and release rule as Email.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Plain JniPeerMembers for the same Java class path; it hides the Participant table so the
		/// invoker resolves members with itself as the managed type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/models/Participant", typeof (ParticipantInvoker));
	}
}
