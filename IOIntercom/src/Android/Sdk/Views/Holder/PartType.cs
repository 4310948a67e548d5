/*
 * Binds the Java type io.intercom.android.sdk.views.holder.PartType in three managed forms.
 * PartType is an abstract class holding its integer constants that cannot be instantiated and can
 * be extended only inside this assembly. PartTypeConsts is an obsolete alias of it that nothing
 * can construct or extend. IPartTypeInvoker wraps a Java object implementing the annotation as
 * IPartType, checks the handle's type, keeps a global reference to the object's class for lazy
 * per-instance method-ID lookups, and routes Java calls on managed implementers back through
 * static n_ callbacks to the IAnnotation members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Intercom.Android.Sdk.Views.Holder {

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/holder/PartType", DoNotGenerateAcw=true)]
	public abstract class PartType : Java.Lang.Object {
		/// <summary>
		/// Each constant's RegisterAttribute gives the Java field name it mirrors. The thirteen
		/// values are distinct integers between 0 and 13, so any two part types can be told apart
		/// by value alone.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ADMIN_IS_TYPING")]
		public const int AdminIsTyping = (int) (5);

		[global::Android.Runtime.RegisterAttribute ("ADMIN_MESSAGE")]
		public const int AdminMessage = (int) (1);

		[global::Android.Runtime.RegisterAttribute ("ALT_USER_MESSAGE")]
		public const int AltUserMessage = (int) (4);

		[global::Android.Runtime.RegisterAttribute ("CONVERSATION_RATING")]
		public const int ConversationRating = (int) (10);

		[global::Android.Runtime.RegisterAttribute ("DAY_DIVIDER")]
		public const int DayDivider = (int) (6);

		[global::Android.Runtime.RegisterAttribute ("EVENT")]
		public const int Event = (int) (12);

		[global::Android.Runtime.RegisterAttribute ("LINK")]
		public const int Link = (int) (8);

		[global::Android.Runtime.RegisterAttribute ("LINK_LIST")]
		public const int LinkList = (int) (13);

		[global::Android.Runtime.RegisterAttribute ("LINK_REPLY")]
		public const int LinkReply = (int) (9);

		[global::Android.Runtime.RegisterAttribute ("LOADING_LAYOUT")]
		public const int LoadingLayout = (int) (7);

		[global::Android.Runtime.RegisterAttribute ("NOTE_CARD")]
		public const int NoteCard = (int) (3);

		[global::Android.Runtime.RegisterAttribute ("POST_CARD")]
		public const int PostCard = (int) (2);

		/// <summary>
		/// Zero belongs to UserMessage, so a default-initialised int reads as UserMessage rather
		/// than as no type.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("USER_MESSAGE")]
		public const int UserMessage = (int) (0);

		/// <summary>
		/// Internal constructor: the abstract class can't be instantiated, and only types in this
		/// assembly, such as PartTypeConsts, can derive from it.
		/// </summary>
		internal PartType ()
		{
		}
	}

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/holder/PartType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'PartType' type. This type will be removed in a future release.")]
	public abstract class PartTypeConsts : global::IO.Intercom.Android.Sdk.Views.Holder.PartType {

		/// <summary>
		/// Private constructor stops both instances and further subclasses; the constants stay
		/// reachable as inherited members, so PartTypeConsts.AdminMessage is still 1.
		/// </summary>
		private PartTypeConsts ()
		{
		}

	}

	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/views/holder/PartType", DoNotGenerateAcw=true)]
	internal class IPartTypeInvoker : Java.Lang.Object, global::IO.Intercom.Android.Sdk.Views.Holder.IPartType {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; ThresholdClass and every method-ID lookup use it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IO.Intercom.Android.Sdk.Views.Holder.IPartType? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Views.Holder.IPartType> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base initialiser, so a handle that isn't a Java PartType
		/// fails with InvalidCastException before it is bound.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                              global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.intercom.android.sdk.views.holder.PartType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only if one is held and then zeroes it, so
			// disposing twice frees it once.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPartTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one that survives across JNI calls
			// and then freed at once.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}

		static Delegate? cb_annotationType;
#pragma warning disable 0169
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.Holder.IPartType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.Holder.IPartType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The Class returned by the managed implementer goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
		}
#pragma warning restore 0169

		IntPtr id_annotationType;
		public global::Java.Lang.Class AnnotationType ()
		{
			// Method IDs are cached per instance after the first call and resolved against the
			// object's own class.
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// CallObjectMethod returns a local reference; TransferLocalRef makes the wrapper take
			// and free it.
			return Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::IO.Intercom.Android.Sdk.Views.Holder.IPartType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.Holder.IPartType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java argument may be null and is passed on as a null Object.
			bool __ret = ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_equals_Ljava_lang_Object_;
		public unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			// The result is Java's equals on the wrapped object, not a comparison of managed
			// wrappers.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
			return __ret;
		}

		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.Holder.IPartType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.Holder.IPartType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Calls through IAnnotation so the managed implementer's own hash code reaches Java.
			return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
		}
#pragma warning restore 0169

		IntPtr id_hashCode;
		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_hashCode);
		}

		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Views.Holder.IPartType __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Views.Holder.IPartType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The managed string is copied into a new Java string whose local reference is
			// returned to the caller.
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString with TransferLocalRef converts the returned Java string and releases its
			// local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Keyed to the Java PartType name and this invoker type; java_class_ref, used by Validate,
		/// comes from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("io/intercom/android/sdk/views/holder/PartType", typeof (IPartTypeInvoker));
	}
}
