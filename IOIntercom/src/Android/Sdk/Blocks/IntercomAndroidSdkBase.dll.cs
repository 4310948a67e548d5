/*
 * Exposes a Java view-holder object to managed code as a class with no managed instance state:
 * each property reads or writes one value on the Java object through a JNI call. In the
 * managed-to-Java direction, a property accessor calls a virtual Java getter or setter, looked up
 * by a "name.signature" string in the shared _members table. In the Java-to-managed direction,
 * Java code reaches a managed subclass's overrides. The Register attribute on each accessor names
 * a static handler method, which builds and caches a delegate around a static n_ callback. That
 * callback finds the managed peer and forwards to the virtual property. Every member relies on
 * _members, the one static table that pairs the Java class name with this managed type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/BlocksViewHolder", DoNotGenerateAcw=true)]
	public class BlocksViewHolder : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches one delegate, built on first request by the matching Get...Handler
		/// method and then returned on every later request. A field stays null until its handler
		/// has run once. The getter and setter of one property use separate fields, and setter
		/// names repeat the JNI parameter type so every name stays distinct.
		/// </summary>
		static Delegate cb_getAttachmentList;
		static Delegate cb_setAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_;
		static Delegate cb_getButton;
		static Delegate cb_setButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_;
		static Delegate cb_getCode;
		static Delegate cb_setCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_;
		static Delegate cb_getConversationRating;
		static Delegate cb_setConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_;
		static Delegate cb_getFacebookButton;
		static Delegate cb_setFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_;
		static Delegate cb_getHeading;
		static Delegate cb_setHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_;
		static Delegate cb_getImage;
		static Delegate cb_setImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_;
		static Delegate cb_getLayout;
		/// <summary>
		/// The _I suffix marks the int parameter of setLayout, the one accessor pair here whose
		/// value is a primitive rather than an object reference.
		/// </summary>
		static Delegate cb_setLayout_I;
		static Delegate cb_getLink;
		static Delegate cb_setLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_;
		static Delegate cb_getLinkList;
		static Delegate cb_setLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_;
		static Delegate cb_getLocalAttachment;
		static Delegate cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_;
		static Delegate cb_getLocalImage;
		static Delegate cb_setLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_;
		static Delegate cb_getLwr;
		static Delegate cb_setLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_;
		static Delegate cb_getMessengerCardBlock;
		static Delegate cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_;
		static Delegate cb_getNotificationChannelsCard;
		static Delegate cb_setNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_;
		static Delegate cb_getOrderedList;
		static Delegate cb_setOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_;
		static Delegate cb_getParagraph;
		static Delegate cb_setParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_;
		static Delegate cb_getSubheading;
		static Delegate cb_setSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_;
		static Delegate cb_getTwitterButton;
		static Delegate cb_setTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_;
		static Delegate cb_getUnorderedList;
		static Delegate cb_setUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_;
		static Delegate cb_getVideo;
		static Delegate cb_setVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_;

		/// <summary>
		/// Gives the raw JNI class reference held by _members, for code that needs the Java class
		/// itself rather than an instance. The new modifier hides the base member of the same name,
		/// so lookups through this type get this Java class and not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the member table for this Java type, so method lookups
		/// made for this instance resolve against io/intercom/android/sdk/blocks/BlocksViewHolder
		/// rather than a base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports to the base class the same JNI class handle that class_ref returns, taken from
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is BlocksViewHolder itself even
		/// when the running instance is a derived type. The base can therefore tell an instance of
		/// this exact type from one of a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether the new
		/// wrapper takes over the given reference or only borrows it. The runtime uses this form
		/// when it must build a managed peer for a handle that arrived from Java.
		/// </summary>
		protected BlocksViewHolder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/constructor[@name='BlocksViewHolder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BlocksViewHolder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call with IntPtr.Zero leaves the handle unset. A non-zero handle here means
			// the peer is already bound to a Java object, for example when Java created the
			// instance and the runtime is attaching this managed object to it. A second Java
			// object must not be created then.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor signature ()V means no arguments and a void result, and null passes
			// no argument values. GetType() gives the runtime type rather than a fixed one, so a
			// managed subclass is created as its own Java type instead of as this class.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the returned local reference over to this object, which keeps
			// its own longer-lived reference in its place. The handle has to be set before
			// FinishCreateInstance so that the last step can act on this instance.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Finishes construction using the same signature and argument list as
			// StartCreateInstance; the two calls must match. For an instance of a subclass, this
			// is the step where the Java constructor runs on the already allocated object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Returns the delegate Java uses to reach the AttachmentList getter when a managed
		/// subclass overrides it; the Register attribute on that getter names this method. The
		/// delegate is built once and kept in cb_getAttachmentList, so every later registration of
		/// a derived type reuses the same object.
		/// </summary>
		static Delegate GetGetAttachmentListHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAttachmentList so native code can call
			// it, with the runtime's handling for managed exceptions thrown during the call. The
			// Func type gives the native shape: the JNI environment pointer and the this-reference
			// go in, and an object reference comes out.
			if (cb_getAttachmentList == null)
				cb_getAttachmentList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttachmentList);
			return cb_getAttachmentList;
		}

		/// <summary>
		/// Entry point Java calls for getAttachmentList on an object whose managed peer overrides
		/// the property. native__this is the receiving Java object and jnienv is the JNI
		/// environment of the calling thread.
		/// </summary>
		static IntPtr n_GetAttachmentList (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the lookup only finds
			// the managed peer for it and must neither free nor take over that reference.
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reading through the virtual property lets a subclass override supply the value.
			// ToLocalJniHandle turns the managed result into a new local reference, which becomes
			// the Java method's return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AttachmentList);
		}

		/// <summary>
		/// Same caching scheme as the getter handler, but for setAttachmentList. Its Action type
		/// takes three IntPtr parameters because the argument arrives as a raw object reference and
		/// nothing is returned.
		/// </summary>
		static Delegate GetSetAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_Handler ()
		{
			if (cb_setAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_ == null)
				cb_setAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_);
			return cb_setAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_;
		}

		/// <summary>
		/// Java-to-managed entry for setAttachmentList. It turns both the receiver and the argument
		/// into managed objects, then stores through the virtual property so that a subclass
		/// override sees the call.
		/// </summary>
		static void n_SetAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attachmentList)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The argument is looked up as the IAttachmentListBlock interface, and DoNotTransfer
			// leaves the reference with Java. A zero handle yields null, so a Java null reaches
			// the property as a managed null.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlock attachmentList = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlock> (native_attachmentList, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AttachmentList = attachmentList;
		}

		/// <summary>
		/// Neither accessor keeps a managed copy: each get asks the Java object again, and each set
		/// writes straight into it. A value set from Java is therefore seen here, and a value set
		/// here is seen from Java. The property is virtual so a subclass can replace either side,
		/// and the Register attributes link each accessor to the Java method it stands for.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlock AttachmentList {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getAttachmentList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAttachmentList", "()Lio/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock;", "GetGetAttachmentListHandler")]
			get {
				// Before the dot is the Java method name, and after it the JNI signature: no
				// parameters, returning an AttachmentListBlock object. The call yields a local
				// reference; under TransferLocalRef, GetObject takes that reference and releases
				// it while producing the managed object. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IAttachmentListBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAttachmentList.()Lio/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setAttachmentList' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.AttachmentListBlock']]"
			[global::Android.Runtime.Register ("setAttachmentList", "(Lio/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock;)V", "GetSetAttachmentList_Lio_intercom_android_sdk_blocks_blockInterfaces_AttachmentListBlock_Handler")]
			set {
				// One stack slot holds the single argument. Stack memory needs no cleanup and
				// lasts until the setter returns, which covers the whole Java call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes IntPtr.Zero, so Java receives null. Any other value is cast to
				// Java.Lang.Object to reach its Handle, so it must be backed by a Java object; an
				// implementation that is not a Java.Lang.Object makes the cast throw
				// InvalidCastException before any Java call is made.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The signature (…AttachmentListBlock;)V means one object parameter and a void
				// result, and it must match the Java method exactly or the method lookup fails.
				// For an instance of a managed subclass, _members calls this Java class's own
				// method non-virtually, so an override that calls the base setter does not loop
				// back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttachmentList.(Lio/intercom/android/sdk/blocks/blockInterfaces/AttachmentListBlock;)V", this, __args);
				// During the call only the raw handle sits on the stack. Without this line the
				// garbage collector could treat value as unreachable and release its Java
				// reference while Java is still using it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached handler for getButton, named by the Register attribute on the Button getter. It
		/// only builds and returns the delegate and does no work on any object.
		/// </summary>
		static Delegate GetGetButtonHandler ()
		{
			if (cb_getButton == null)
				cb_getButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetButton);
			return cb_getButton;
		}

		/// <summary>
		/// Java-side call into a managed override of getButton. The peer lookup borrows
		/// native__this, and ToLocalJniHandle gives Java a fresh local reference to the result.
		/// </summary>
		static IntPtr n_GetButton (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Button);
		}

		static Delegate GetSetButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_Handler ()
		{
			if (cb_setButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_ == null)
				cb_setButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_);
			return cb_setButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_;
		}

		/// <summary>
		/// Wraps native_button as an IButtonBlock without taking it over, then assigns it through
		/// the virtual Button property so that a managed override handles the Java call.
		/// </summary>
		static void n_SetButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_button)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock button = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Button = button;
		}

		/// <summary>
		/// Button holds no managed state; each get and each set makes exactly one JNI call on the
		/// underlying Java object.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock Button {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getButton' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getButton", "()Lio/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock;", "GetGetButtonHandler")]
			get {
				// The Java getter takes no arguments, so null is passed for the argument array.
				// The local reference it returns is consumed by GetObject under TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IButtonBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getButton.()Lio/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setButton' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.ButtonBlock']]"
			[global::Android.Runtime.Register ("setButton", "(Lio/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock;)V", "GetSetButton_Lio_intercom_android_sdk_blocks_blockInterfaces_ButtonBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null button reaches Java as null through IntPtr.Zero; any other value must
				// derive from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setButton.(Lio/intercom/android/sdk/blocks/blockInterfaces/ButtonBlock;)V", this, __args);
				// Keeps value reachable until setButton has returned, because while the call runs
				// Java holds only the handle taken from it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Builds the native-callable wrapper around n_GetCode lazily; a null field means no
		/// derived Java type has asked for it yet.
		/// </summary>
		static Delegate GetGetCodeHandler ()
		{
			if (cb_getCode == null)
				cb_getCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCode);
			return cb_getCode;
		}

		static IntPtr n_GetCode (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The value comes from the virtual Code property, so when Java calls getCode on an
			// instance of a managed subclass, that subclass's override answers.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Code);
		}

		static Delegate GetSetCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_Handler ()
		{
			if (cb_setCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_ == null)
				cb_setCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_);
			return cb_setCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_;
		}

		/// <summary>
		/// Receives setCode from Java. native_code may be a Java null, which GetObject turns into a
		/// managed null before the assignment.
		/// </summary>
		static void n_SetCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock code = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock> (native_code, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Code = code;
		}

		/// <summary>
		/// Code maps onto getCode and setCode of the Java object. Each read asks Java again and
		/// maps whatever object comes back to its managed wrapper, so two reads can give different
		/// results if Java changed the value in between.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock Code {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCode", "()Lio/intercom/android/sdk/blocks/blockInterfaces/CodeBlock;", "GetGetCodeHandler")]
			get {
				// The member string joins the name and the JNI signature, and _members resolves
				// the Java method from it and keeps the result for later calls. A mismatch in this
				// string shows up only at run time, as a method that cannot be found.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ICodeBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCode.()Lio/intercom/android/sdk/blocks/blockInterfaces/CodeBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setCode' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.CodeBlock']]"
			[global::Android.Runtime.Register ("setCode", "(Lio/intercom/android/sdk/blocks/blockInterfaces/CodeBlock;)V", "GetSetCode_Lio_intercom_android_sdk_blocks_blockInterfaces_CodeBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passing IntPtr.Zero for null keeps null as null across the boundary. A non-null
				// value's handle is only lent to Java for the length of the call.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCode.(Lio/intercom/android/sdk/blocks/blockInterfaces/CodeBlock;)V", this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Supplies the native delegate for getConversationRating. The Func&lt;IntPtr, IntPtr,
		/// IntPtr&gt; shape must match the parameters and return type of n_GetConversationRating,
		/// or the cast would not compile.
		/// </summary>
		static Delegate GetGetConversationRatingHandler ()
		{
			if (cb_getConversationRating == null)
				cb_getConversationRating = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationRating);
			return cb_getConversationRating;
		}

		static IntPtr n_GetConversationRating (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Whatever the property returns, possibly from an override, becomes a local reference
			// that Java receives as the result of getConversationRating.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ConversationRating);
		}

		static Delegate GetSetConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_Handler ()
		{
			if (cb_setConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_ == null)
				cb_setConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_);
			return cb_setConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_;
		}

		static void n_SetConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationRating)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The argument is bound to IConversationRatingBlock, the managed interface for the
			// Java type. When no managed peer exists yet for that Java object, GetObject makes a
			// wrapper for it.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock conversationRating = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock> (native_conversationRating, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConversationRating = conversationRating;
		}

		/// <summary>
		/// The property is virtual so a subclass can take over either direction. Its Register
		/// attributes tie get and set to getConversationRating and setConversationRating with their
		/// exact JNI signatures.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock ConversationRating {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getConversationRating' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConversationRating", "()Lio/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock;", "GetGetConversationRatingHandler")]
			get {
				// Gives null when the Java getter returns null, because GetObject maps a zero
				// handle to null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IConversationRatingBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getConversationRating.()Lio/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setConversationRating' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.ConversationRatingBlock']]"
			[global::Android.Runtime.Register ("setConversationRating", "(Lio/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock;)V", "GetSetConversationRating_Lio_intercom_android_sdk_blocks_blockInterfaces_ConversationRatingBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setConversationRating.(Lio/intercom/android/sdk/blocks/blockInterfaces/ConversationRatingBlock;)V", this, __args);
				// After __args is filled, nothing else in this method uses value, so without this
				// call the garbage collector could treat it as dead before the Java call ends.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getFacebookButton, named in the Register attribute of the FacebookButton
		/// getter. Each call returns the same cached delegate once it exists.
		/// </summary>
		static Delegate GetGetFacebookButtonHandler ()
		{
			if (cb_getFacebookButton == null)
				cb_getFacebookButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFacebookButton);
			return cb_getFacebookButton;
		}

		static IntPtr n_GetFacebookButton (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowing native__this with DoNotTransfer leaves the Java caller's reference valid
			// after this callback returns.
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FacebookButton);
		}

		static Delegate GetSetFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_Handler ()
		{
			if (cb_setFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_ == null)
				cb_setFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_);
			return cb_setFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_;
		}

		static void n_SetFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_facebookButton)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// native_facebookButton is wrapped as IFacebookBlock. The Java caller still owns that
			// reference, so the wrapper is made without taking it over.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlock facebookButton = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlock> (native_facebookButton, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.FacebookButton = facebookButton;
		}

		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlock FacebookButton {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getFacebookButton' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFacebookButton", "()Lio/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock;", "GetGetFacebookButtonHandler")]
			get {
				// The local reference returned by the Java call is released inside GetObject under
				// TransferLocalRef, so repeated reads do not pile up local references in the
				// current JNI frame.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IFacebookBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFacebookButton.()Lio/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setFacebookButton' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.FacebookBlock']]"
			[global::Android.Runtime.Register ("setFacebookButton", "(Lio/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock;)V", "GetSetFacebookButton_Lio_intercom_android_sdk_blocks_blockInterfaces_FacebookBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null rule as the other object setters: null maps to IntPtr.Zero, and any
				// other value needs a Java.Lang.Object behind it.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFacebookButton.(Lio/intercom/android/sdk/blocks/blockInterfaces/FacebookBlock;)V", this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Creates the getHeading delegate on the first request only; later calls skip the creation
		/// and return the field as it stands.
		/// </summary>
		static Delegate GetGetHeadingHandler ()
		{
			if (cb_getHeading == null)
				cb_getHeading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeading);
			return cb_getHeading;
		}

		static IntPtr n_GetHeading (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Heading value, possibly from an override, becomes a new local reference for the
			// caller, and a null result reaches Java as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Heading);
		}

		static Delegate GetSetHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_Handler ()
		{
			if (cb_setHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_ == null)
				cb_setHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_);
			return cb_setHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_;
		}

		static void n_SetHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_heading)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Maps the incoming reference to an IHeadingBlock, or to null for a Java null, and
			// stores it through the virtual setter.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlock heading = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlock> (native_heading, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Heading = heading;
		}

		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlock Heading {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getHeading' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeading", "()Lio/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock;", "GetGetHeadingHandler")]
			get {
				// The JNI signature
				// ()Lio/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock; states no
				// parameters and a HeadingBlock object result, which matches the managed
				// IHeadingBlock type requested from GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IHeadingBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeading.()Lio/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setHeading' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.HeadingBlock']]"
			[global::Android.Runtime.Register ("setHeading", "(Lio/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock;)V", "GetSetHeading_Lio_intercom_android_sdk_blocks_blockInterfaces_HeadingBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The Java setter is called on this object's handle. The stack argument array is
				// read by JNI only during the call and needs no cleanup afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeading.(Lio/intercom/android/sdk/blocks/blockInterfaces/HeadingBlock;)V", this, __args);
				// Holds value alive across setHeading; its handle, already copied into __args,
				// would not by itself keep the managed wrapper reachable.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate factory for getImage. It has no parameters and reads no instance state, so it
		/// works the same whichever derived type triggers registration.
		/// </summary>
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer of the Java receiver and returns its Image property to
			// Java as a local reference.
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Image);
		}

		static Delegate GetSetImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_Handler ()
		{
			if (cb_setImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_ == null)
				cb_setImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_);
			return cb_setImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_;
		}

		static void n_SetImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The Java caller keeps ownership of native_image; the managed IImageBlock that is
			// built or found for it is only used for the assignment on the next line.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlock image = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlock> (native_image, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Image = image;
		}

		/// <summary>
		/// Image keeps no value on the managed side, so a subclass that overrides only the setter
		/// still gets reads from the Java getter.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlock Image {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getImage", "()Lio/intercom/android/sdk/blocks/blockInterfaces/ImageBlock;", "GetGetImageHandler")]
			get {
				// One JNI call per read: the Java getImage runs, and its result is converted and
				// its local reference released in the same expression.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IImageBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getImage.()Lio/intercom/android/sdk/blocks/blockInterfaces/ImageBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setImage' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.ImageBlock']]"
			[global::Android.Runtime.Register ("setImage", "(Lio/intercom/android/sdk/blocks/blockInterfaces/ImageBlock;)V", "GetSetImage_Lio_intercom_android_sdk_blocks_blockInterfaces_ImageBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null image is sent to Java as a null reference; any other value's Java handle
				// is placed in the single argument slot.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setImage.(Lio/intercom/android/sdk/blocks/blockInterfaces/ImageBlock;)V", this, __args);
				// Ensures value outlives the Java call that uses its handle.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getLayout. Unlike the object-valued getters, its delegate returns int,
		/// because a Java int crosses JNI as a plain value with no reference to manage.
		/// </summary>
		static Delegate GetGetLayoutHandler ()
		{
			// Func<IntPtr, IntPtr, int> matches n_GetLayout: environment and receiver in, int out.
			if (cb_getLayout == null)
				cb_getLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLayout);
			return cb_getLayout;
		}

		/// <summary>
		/// Returns the managed Layout value straight to Java. No handle conversion is needed
		/// because the only Java object involved is the receiver.
		/// </summary>
		static int n_GetLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Layout;
		}

		static Delegate GetSetLayout_IHandler ()
		{
			if (cb_setLayout_I == null)
				cb_setLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLayout_I);
			return cb_setLayout_I;
		}

		/// <summary>
		/// The int arrives by value, so only the receiver needs a lookup. The value goes through
		/// the virtual setter so that a managed override sees it.
		/// </summary>
		static void n_SetLayout_I (IntPtr jnienv, IntPtr native__this, int layout)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Layout = layout;
		}

		/// <summary>
		/// The only primitive property here. Each read and write is a JNI call on the Java object,
		/// and any int is passed on, since no range check is made on either side of this code.
		/// </summary>
		public virtual unsafe int Layout {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLayout' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLayout", "()I", "GetGetLayoutHandler")]
			get {
				int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getLayout.()I", this, null);
				return __ret;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLayout' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setLayout", "(I)V", "GetSetLayout_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is stored in the argument slot by value. With no managed object behind
				// it, nothing has to be kept alive after the call, unlike the object-valued
				// setters.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLayout.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Lazily creates the getLink delegate; the cached value serves every later registration.
		/// </summary>
		static Delegate GetGetLinkHandler ()
		{
			if (cb_getLink == null)
				cb_getLink = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLink);
			return cb_getLink;
		}

		static IntPtr n_GetLink (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the Link property of the managed peer, from an override if present, as a
			// local reference for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Link);
		}

		static Delegate GetSetLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_Handler ()
		{
			if (cb_setLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_ == null)
				cb_setLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_);
			return cb_setLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_;
		}

		static void n_SetLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_link)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A zero native_link becomes a null ILinkBlock, so Java can clear the value through a
			// managed override.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlock link = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlock> (native_link, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Link = link;
		}

		/// <summary>
		/// Link reads and writes the Java object directly through getLink and setLink; this class
		/// has no field of its own for it.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlock Link {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLink' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLink", "()Lio/intercom/android/sdk/blocks/blockInterfaces/LinkBlock;", "GetGetLinkHandler")]
			get {
				// The Java result is turned into an ILinkBlock. The local reference is handed to
				// GetObject, so it is not leaked when many reads happen in one JNI frame.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLink.()Lio/intercom/android/sdk/blocks/blockInterfaces/LinkBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLink' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.LinkBlock']]"
			[global::Android.Runtime.Register ("setLink", "(Lio/intercom/android/sdk/blocks/blockInterfaces/LinkBlock;)V", "GetSetLink_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object is reached only for non-null values; null takes the
				// IntPtr.Zero branch and never touches Handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLink.(Lio/intercom/android/sdk/blocks/blockInterfaces/LinkBlock;)V", this, __args);
				// Keeps value alive until setLink has returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate factory for getLinkList; building the delegate once avoids a fresh wrapper for
		/// every derived type registered.
		/// </summary>
		static Delegate GetGetLinkListHandler ()
		{
			if (cb_getLinkList == null)
				cb_getLinkList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkList);
			return cb_getLinkList;
		}

		static IntPtr n_GetLinkList (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed LinkList, possibly from an override, into a local reference
			// returned from the Java method.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LinkList);
		}

		static Delegate GetSetLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_Handler ()
		{
			if (cb_setLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_ == null)
				cb_setLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_);
			return cb_setLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_;
		}

		static void n_SetLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkList)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps native_linkList as an ILinkListBlock while Java keeps its reference, then
			// stores it through the virtual property.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlock linkList = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlock> (native_linkList, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.LinkList = linkList;
		}

		/// <summary>
		/// LinkList and Link are independent Java accessors with separate signatures and separate
		/// cached handlers, even though their names share a prefix.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlock LinkList {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLinkList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLinkList", "()Lio/intercom/android/sdk/blocks/blockInterfaces/LinkListBlock;", "GetGetLinkListHandler")]
			get {
				// The getter's signature returns a LinkListBlock object; requesting ILinkListBlock
				// from GetObject keeps the managed type in step with that signature.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILinkListBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLinkList.()Lio/intercom/android/sdk/blocks/blockInterfaces/LinkListBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLinkList' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.LinkListBlock']]"
			[global::Android.Runtime.Register ("setLinkList", "(Lio/intercom/android/sdk/blocks/blockInterfaces/LinkListBlock;)V", "GetSetLinkList_Lio_intercom_android_sdk_blocks_blockInterfaces_LinkListBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// The signature string gives exactly one object parameter, matching the single
				// entry in __args.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLinkList.(Lio/intercom/android/sdk/blocks/blockInterfaces/LinkListBlock;)V", this, __args);
				// Without this, value could be collected while Java still works with the handle
				// placed in __args.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getLocalAttachment. Like the others, it only caches and returns the delegate
		/// around n_GetLocalAttachment.
		/// </summary>
		static Delegate GetGetLocalAttachmentHandler ()
		{
			if (cb_getLocalAttachment == null)
				cb_getLocalAttachment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalAttachment);
			return cb_getLocalAttachment;
		}

		static IntPtr n_GetLocalAttachment (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Hands Java the LocalAttachment value as a new local reference; the managed object
			// behind it is not handed over.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LocalAttachment);
		}

		static Delegate GetSetLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_Handler ()
		{
			if (cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_ == null)
				cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_);
			return cb_setLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_;
		}

		static void n_SetLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localAttachment)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The incoming reference is mapped to ILocalAttachmentBlock with DoNotTransfer,
			// leaving the Java caller responsible for it.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlock localAttachment = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlock> (native_localAttachment, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.LocalAttachment = localAttachment;
		}

		/// <summary>
		/// LocalAttachment and AttachmentList are separate Java accessors, each with its own
		/// signature and cached handler, so changing one does not affect the other.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlock LocalAttachment {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLocalAttachment' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLocalAttachment", "()Lio/intercom/android/sdk/blocks/blockInterfaces/LocalAttachmentBlock;", "GetGetLocalAttachmentHandler")]
			get {
				// Reads go to the Java getter on every access; callers that need a stable value
				// across several uses should store the result.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalAttachmentBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalAttachment.()Lio/intercom/android/sdk/blocks/blockInterfaces/LocalAttachmentBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLocalAttachment' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.LocalAttachmentBlock']]"
			[global::Android.Runtime.Register ("setLocalAttachment", "(Lio/intercom/android/sdk/blocks/blockInterfaces/LocalAttachmentBlock;)V", "GetSetLocalAttachment_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalAttachmentBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value makes Java receive null. A non-null value must be a
				// Java.Lang.Object so that its Handle can be sent.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocalAttachment.(Lio/intercom/android/sdk/blocks/blockInterfaces/LocalAttachmentBlock;)V", this, __args);
				// Keeps the managed wrapper and its Java reference alive until setLocalAttachment
				// has returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate factory for getLocalImage; the null check means creation happens on the first
		/// request only.
		/// </summary>
		static Delegate GetGetLocalImageHandler ()
		{
			if (cb_getLocalImage == null)
				cb_getLocalImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocalImage);
			return cb_getLocalImage;
		}

		static IntPtr n_GetLocalImage (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The result of the virtual LocalImage property is returned to Java as a local
			// reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LocalImage);
		}

		static Delegate GetSetLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_Handler ()
		{
			if (cb_setLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_ == null)
				cb_setLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_);
			return cb_setLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_;
		}

		static void n_SetLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localImage)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Java's reference is borrowed to find or build an ILocalImageBlock, which is then
			// assigned through the virtual setter.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlock localImage = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlock> (native_localImage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.LocalImage = localImage;
		}

		/// <summary>
		/// LocalImage is separate from Image: the two use different Java methods and managed
		/// interface types.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlock LocalImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLocalImage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLocalImage", "()Lio/intercom/android/sdk/blocks/blockInterfaces/LocalImageBlock;", "GetGetLocalImageHandler")]
			get {
				// The Java getter's local reference is released by GetObject under
				// TransferLocalRef once the managed object is ready.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILocalImageBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLocalImage.()Lio/intercom/android/sdk/blocks/blockInterfaces/LocalImageBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLocalImage' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.LocalImageBlock']]"
			[global::Android.Runtime.Register ("setLocalImage", "(Lio/intercom/android/sdk/blocks/blockInterfaces/LocalImageBlock;)V", "GetSetLocalImage_Lio_intercom_android_sdk_blocks_blockInterfaces_LocalImageBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The same null-to-IntPtr.Zero mapping as the other object setters.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocalImage.(Lio/intercom/android/sdk/blocks/blockInterfaces/LocalImageBlock;)V", this, __args);
				// Stops value from being collected before setLocalImage returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getLwr. Its name follows the Java method name getLwr, as the Register
		/// attribute on the Lwr getter requires.
		/// </summary>
		static Delegate GetGetLwrHandler ()
		{
			if (cb_getLwr == null)
				cb_getLwr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLwr);
			return cb_getLwr;
		}

		static IntPtr n_GetLwr (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the Lwr property of the managed peer to Java as a local reference; a null
			// result is sent as null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Lwr);
		}

		static Delegate GetSetLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_Handler ()
		{
			if (cb_setLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_ == null)
				cb_setLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_);
			return cb_setLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_;
		}

		static void n_SetLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lwr)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Maps the native argument to ILightWeightReplyBlock, the managed type that matches
			// the LightWeightReplyBlock parameter in the setter's JNI signature.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlock lwr = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlock> (native_lwr, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Lwr = lwr;
		}

		/// <summary>
		/// Lwr's managed type is ILightWeightReplyBlock, and its JNI signatures name
		/// LightWeightReplyBlock, the Java type the getter returns and the setter accepts.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlock Lwr {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getLwr' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLwr", "()Lio/intercom/android/sdk/blocks/blockInterfaces/LightWeightReplyBlock;", "GetGetLwrHandler")]
			get {
				// Each read calls getLwr on the Java object and maps the returned reference, or
				// null, to the managed interface.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ILightWeightReplyBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLwr.()Lio/intercom/android/sdk/blocks/blockInterfaces/LightWeightReplyBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setLwr' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.LightWeightReplyBlock']]"
			[global::Android.Runtime.Register ("setLwr", "(Lio/intercom/android/sdk/blocks/blockInterfaces/LightWeightReplyBlock;)V", "GetSetLwr_Lio_intercom_android_sdk_blocks_blockInterfaces_LightWeightReplyBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null passes as IntPtr.Zero; other values need a Java.Lang.Object to supply
				// Handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLwr.(Lio/intercom/android/sdk/blocks/blockInterfaces/LightWeightReplyBlock;)V", this, __args);
				// Keeps value reachable for the length of the setLwr call.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Lazily builds the getMessengerCardBlock delegate; the field keeps it for later
		/// registrations.
		/// </summary>
		static Delegate GetGetMessengerCardBlockHandler ()
		{
			if (cb_getMessengerCardBlock == null)
				cb_getMessengerCardBlock = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessengerCardBlock);
			return cb_getMessengerCardBlock;
		}

		static IntPtr n_GetMessengerCardBlock (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the virtual MessengerCardBlock property and returns it to Java as a local
			// reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MessengerCardBlock);
		}

		static Delegate GetSetMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_Handler ()
		{
			if (cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_ == null)
				cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_);
			return cb_setMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_;
		}

		static void n_SetMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messengerCardBlock)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Borrows native_messengerCardBlock to find or create its IMessengerCardBlock wrapper,
			// and a zero handle gives null.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlock messengerCardBlock = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlock> (native_messengerCardBlock, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.MessengerCardBlock = messengerCardBlock;
		}

		/// <summary>
		/// Unlike most properties here, this property's name keeps the word Block, matching the
		/// Java getMessengerCardBlock and setMessengerCardBlock methods it maps to.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlock MessengerCardBlock {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getMessengerCardBlock' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMessengerCardBlock", "()Lio/intercom/android/sdk/blocks/blockInterfaces/MessengerCardBlock;", "GetGetMessengerCardBlockHandler")]
			get {
				// The Java getter's signature returns a MessengerCardBlock object, whose local
				// reference GetObject takes over and frees.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IMessengerCardBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessengerCardBlock.()Lio/intercom/android/sdk/blocks/blockInterfaces/MessengerCardBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setMessengerCardBlock' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.MessengerCardBlock']]"
			[global::Android.Runtime.Register ("setMessengerCardBlock", "(Lio/intercom/android/sdk/blocks/blockInterfaces/MessengerCardBlock;)V", "GetSetMessengerCardBlock_Lio_intercom_android_sdk_blocks_blockInterfaces_MessengerCardBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only non-null values reach the cast, and those must be Java.Lang.Object
				// instances.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMessengerCardBlock.(Lio/intercom/android/sdk/blocks/blockInterfaces/MessengerCardBlock;)V", this, __args);
				// Holds value alive until Java's setMessengerCardBlock has returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getNotificationChannelsCard, returning the cached delegate or creating it on
		/// first use.
		/// </summary>
		static Delegate GetGetNotificationChannelsCardHandler ()
		{
			if (cb_getNotificationChannelsCard == null)
				cb_getNotificationChannelsCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationChannelsCard);
			return cb_getNotificationChannelsCard;
		}

		static IntPtr n_GetNotificationChannelsCard (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The virtual NotificationChannelsCard property supplies the value, which Java
			// receives as a local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NotificationChannelsCard);
		}

		static Delegate GetSetNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_Handler ()
		{
			if (cb_setNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_ == null)
				cb_setNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_);
			return cb_setNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_;
		}

		static void n_SetNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationChannelsCard)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the argument as INotificationChannelsCardBlock without taking over Java's
			// reference, then assigns it through the property.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlock notificationChannelsCard = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlock> (native_notificationChannelsCard, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.NotificationChannelsCard = notificationChannelsCard;
		}

		/// <summary>
		/// Here the managed property name drops the Block suffix that the interface and Java type
		/// carry, following the Java accessor names getNotificationChannelsCard and
		/// setNotificationChannelsCard.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlock NotificationChannelsCard {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getNotificationChannelsCard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNotificationChannelsCard", "()Lio/intercom/android/sdk/blocks/blockInterfaces/NotificationChannelsCardBlock;", "GetGetNotificationChannelsCardHandler")]
			get {
				// Each read makes one JNI call; the returned local reference is released during
				// the conversion.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.INotificationChannelsCardBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getNotificationChannelsCard.()Lio/intercom/android/sdk/blocks/blockInterfaces/NotificationChannelsCardBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setNotificationChannelsCard' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.NotificationChannelsCardBlock']]"
			[global::Android.Runtime.Register ("setNotificationChannelsCard", "(Lio/intercom/android/sdk/blocks/blockInterfaces/NotificationChannelsCardBlock;)V", "GetSetNotificationChannelsCard_Lio_intercom_android_sdk_blocks_blockInterfaces_NotificationChannelsCardBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a Java null; a non-null value's handle goes in the argument
				// slot.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNotificationChannelsCard.(Lio/intercom/android/sdk/blocks/blockInterfaces/NotificationChannelsCardBlock;)V", this, __args);
				// Keeps value alive across the Java call.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate factory for getOrderedList; the delegate is kept in cb_getOrderedList after its
		/// first creation.
		/// </summary>
		static Delegate GetGetOrderedListHandler ()
		{
			if (cb_getOrderedList == null)
				cb_getOrderedList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrderedList);
			return cb_getOrderedList;
		}

		static IntPtr n_GetOrderedList (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the OrderedList property, from an override if one exists, as a local
			// reference for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OrderedList);
		}

		static Delegate GetSetOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_Handler ()
		{
			if (cb_setOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_ == null)
				cb_setOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_);
			return cb_setOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_;
		}

		static void n_SetOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orderedList)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A Java null gives a null IOrderedListBlock; otherwise the existing or new wrapper
			// for that Java object is assigned.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlock orderedList = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlock> (native_orderedList, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OrderedList = orderedList;
		}

		/// <summary>
		/// OrderedList and UnorderedList are separate Java accessors with separate handlers and
		/// interface types.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlock OrderedList {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getOrderedList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOrderedList", "()Lio/intercom/android/sdk/blocks/blockInterfaces/OrderedListBlock;", "GetGetOrderedListHandler")]
			get {
				// The getter's JNI signature returns an OrderedListBlock object, and the managed
				// result is typed as IOrderedListBlock to match.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IOrderedListBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOrderedList.()Lio/intercom/android/sdk/blocks/blockInterfaces/OrderedListBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setOrderedList' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.OrderedListBlock']]"
			[global::Android.Runtime.Register ("setOrderedList", "(Lio/intercom/android/sdk/blocks/blockInterfaces/OrderedListBlock;)V", "GetSetOrderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_OrderedListBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single argument is the value's Java handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOrderedList.(Lio/intercom/android/sdk/blocks/blockInterfaces/OrderedListBlock;)V", this, __args);
				// Prevents collection of value before setOrderedList returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getParagraph: creates the wrapped delegate once, then returns it.
		/// </summary>
		static Delegate GetGetParagraphHandler ()
		{
			if (cb_getParagraph == null)
				cb_getParagraph = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParagraph);
			return cb_getParagraph;
		}

		static IntPtr n_GetParagraph (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Converts the managed Paragraph value into a local reference that Java gets as the
			// method result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Paragraph);
		}

		static Delegate GetSetParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_Handler ()
		{
			if (cb_setParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_ == null)
				cb_setParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_);
			return cb_setParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_;
		}

		static void n_SetParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paragraph)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Borrows native_paragraph to obtain an IParagraphBlock, or null, and stores it
			// through the virtual setter.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlock paragraph = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlock> (native_paragraph, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Paragraph = paragraph;
		}

		/// <summary>
		/// Paragraph stores nothing managed; both accessors go straight to the Java object.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlock Paragraph {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getParagraph' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getParagraph", "()Lio/intercom/android/sdk/blocks/blockInterfaces/ParagraphBlock;", "GetGetParagraphHandler")]
			get {
				// The member string names getParagraph with no parameters and a ParagraphBlock
				// result; it must match the Java method exactly.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IParagraphBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getParagraph.()Lio/intercom/android/sdk/blocks/blockInterfaces/ParagraphBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setParagraph' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.ParagraphBlock']]"
			[global::Android.Runtime.Register ("setParagraph", "(Lio/intercom/android/sdk/blocks/blockInterfaces/ParagraphBlock;)V", "GetSetParagraph_Lio_intercom_android_sdk_blocks_blockInterfaces_ParagraphBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A non-null value must be a Java.Lang.Object for its handle to be read; null
				// needs no handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setParagraph.(Lio/intercom/android/sdk/blocks/blockInterfaces/ParagraphBlock;)V", this, __args);
				// Keeps value alive until setParagraph has finished with its handle.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Lazily builds the getSubheading delegate, which Java uses to reach a managed override.
		/// </summary>
		static Delegate GetGetSubheadingHandler ()
		{
			if (cb_getSubheading == null)
				cb_getSubheading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubheading);
			return cb_getSubheading;
		}

		static IntPtr n_GetSubheading (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the Subheading property of the peer found for native__this, as a local
			// reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Subheading);
		}

		static Delegate GetSetSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_Handler ()
		{
			if (cb_setSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_ == null)
				cb_setSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_);
			return cb_setSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_;
		}

		static void n_SetSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subheading)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Maps native_subheading to ISubheadingBlock under DoNotTransfer, so the reference
			// stays owned by the Java caller.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlock subheading = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlock> (native_subheading, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Subheading = subheading;
		}

		/// <summary>
		/// Subheading is separate from Heading: the two use different Java methods, signatures and
		/// interface types.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlock Subheading {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getSubheading' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSubheading", "()Lio/intercom/android/sdk/blocks/blockInterfaces/SubheadingBlock;", "GetGetSubheadingHandler")]
			get {
				// The Java getter runs on every read, and its local reference is freed during
				// conversion.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ISubheadingBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSubheading.()Lio/intercom/android/sdk/blocks/blockInterfaces/SubheadingBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setSubheading' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.SubheadingBlock']]"
			[global::Android.Runtime.Register ("setSubheading", "(Lio/intercom/android/sdk/blocks/blockInterfaces/SubheadingBlock;)V", "GetSetSubheading_Lio_intercom_android_sdk_blocks_blockInterfaces_SubheadingBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The usual null mapping: IntPtr.Zero for null, otherwise the value's Java handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubheading.(Lio/intercom/android/sdk/blocks/blockInterfaces/SubheadingBlock;)V", this, __args);
				// Holds value reachable for the duration of setSubheading.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getTwitterButton, built on first request and reused afterwards.
		/// </summary>
		static Delegate GetGetTwitterButtonHandler ()
		{
			if (cb_getTwitterButton == null)
				cb_getTwitterButton = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTwitterButton);
			return cb_getTwitterButton;
		}

		static IntPtr n_GetTwitterButton (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The virtual TwitterButton property supplies the result, which is returned to Java as
			// a local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TwitterButton);
		}

		static Delegate GetSetTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_Handler ()
		{
			if (cb_setTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_ == null)
				cb_setTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_);
			return cb_setTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_;
		}

		static void n_SetTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_twitterButton)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps native_twitterButton as ITwitterBlock, leaving ownership with Java, then
			// assigns it through the property.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlock twitterButton = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlock> (native_twitterButton, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TwitterButton = twitterButton;
		}

		/// <summary>
		/// TwitterButton's type is ITwitterBlock, matching the TwitterBlock Java type named in both
		/// of its JNI signatures.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlock TwitterButton {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getTwitterButton' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTwitterButton", "()Lio/intercom/android/sdk/blocks/blockInterfaces/TwitterBlock;", "GetGetTwitterButtonHandler")]
			get {
				// One JNI call per read, with the returned reference mapped to ITwitterBlock or to
				// null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.ITwitterBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTwitterButton.()Lio/intercom/android/sdk/blocks/blockInterfaces/TwitterBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setTwitterButton' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.TwitterBlock']]"
			[global::Android.Runtime.Register ("setTwitterButton", "(Lio/intercom/android/sdk/blocks/blockInterfaces/TwitterBlock;)V", "GetSetTwitterButton_Lio_intercom_android_sdk_blocks_blockInterfaces_TwitterBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null passes as IntPtr.Zero; any other value must be a Java.Lang.Object so that
				// its handle can be taken.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTwitterButton.(Lio/intercom/android/sdk/blocks/blockInterfaces/TwitterBlock;)V", this, __args);
				// Keeps value alive until setTwitterButton returns.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Delegate factory for getUnorderedList; a null field means it has not been requested yet.
		/// </summary>
		static Delegate GetGetUnorderedListHandler ()
		{
			if (cb_getUnorderedList == null)
				cb_getUnorderedList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUnorderedList);
			return cb_getUnorderedList;
		}

		static IntPtr n_GetUnorderedList (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the managed UnorderedList value to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.UnorderedList);
		}

		static Delegate GetSetUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_Handler ()
		{
			if (cb_setUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_ == null)
				cb_setUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_);
			return cb_setUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_;
		}

		static void n_SetUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_unorderedList)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A zero handle becomes a null IUnorderedListBlock; otherwise the Java object is
			// mapped to its wrapper without taking over the reference.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlock unorderedList = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlock> (native_unorderedList, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UnorderedList = unorderedList;
		}

		/// <summary>
		/// Reads and writes go straight to getUnorderedList and setUnorderedList on the Java
		/// object.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlock UnorderedList {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getUnorderedList' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUnorderedList", "()Lio/intercom/android/sdk/blocks/blockInterfaces/UnorderedListBlock;", "GetGetUnorderedListHandler")]
			get {
				// The local reference from the Java getter is taken over and released by
				// GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IUnorderedListBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUnorderedList.()Lio/intercom/android/sdk/blocks/blockInterfaces/UnorderedListBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setUnorderedList' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.UnorderedListBlock']]"
			[global::Android.Runtime.Register ("setUnorderedList", "(Lio/intercom/android/sdk/blocks/blockInterfaces/UnorderedListBlock;)V", "GetSetUnorderedList_Lio_intercom_android_sdk_blocks_blockInterfaces_UnorderedListBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument slot gets IntPtr.Zero for null, or the Java handle of the value.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnorderedList.(Lio/intercom/android/sdk/blocks/blockInterfaces/UnorderedListBlock;)V", this, __args);
				// Keeps value alive across setUnorderedList.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Handler for getVideo, creating the cached delegate on first use.
		/// </summary>
		static Delegate GetGetVideoHandler ()
		{
			if (cb_getVideo == null)
				cb_getVideo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVideo);
			return cb_getVideo;
		}

		static IntPtr n_GetVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns the Video property of the managed peer, possibly from an override, as a
			// local reference for Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Video);
		}

		static Delegate GetSetVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_Handler ()
		{
			if (cb_setVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_ == null)
				cb_setVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_);
			return cb_setVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_;
		}

		static void n_SetVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_video)
		{
			global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Maps native_video to IVideoBlock, or to null, while Java keeps its reference, then
			// stores it through the virtual setter.
			global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlock video = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlock> (native_video, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Video = video;
		}

		/// <summary>
		/// Video follows the same pattern as the other object properties: no managed storage, one
		/// JNI call per access.
		/// </summary>
		public virtual unsafe global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlock Video {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='getVideo' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVideo", "()Lio/intercom/android/sdk/blocks/blockInterfaces/VideoBlock;", "GetGetVideoHandler")]
			get {
				// The JNI signature gives no parameters and a VideoBlock object result; GetObject
				// turns that reference into IVideoBlock and frees it.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlockInterfaces.IVideoBlock> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVideo.()Lio/intercom/android/sdk/blocks/blockInterfaces/VideoBlock;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='BlocksViewHolder']/method[@name='setVideo' and count(parameter)=1 and parameter[1][@type='io.intercom.android.sdk.blocks.blockInterfaces.VideoBlock']]"
			[global::Android.Runtime.Register ("setVideo", "(Lio/intercom/android/sdk/blocks/blockInterfaces/VideoBlock;)V", "GetSetVideo_Lio_intercom_android_sdk_blocks_blockInterfaces_VideoBlock_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero; a non-null value must be a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setVideo.(Lio/intercom/android/sdk/blocks/blockInterfaces/VideoBlock;)V", this, __args);
				// Keeps value alive until setVideo has returned.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// The static initializer runs before any member of this class is first used, so every
		/// accessor, constructor and class handle finds it ready even though it is declared last.
		/// It pairs the JNI class name with typeof(BlocksViewHolder) and is shared by all
		/// instances, so that name must match the Java class exactly or every lookup through it
		/// fails.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("io/intercom/android/sdk/blocks/BlocksViewHolder", typeof (BlocksViewHolder));
	}
}
