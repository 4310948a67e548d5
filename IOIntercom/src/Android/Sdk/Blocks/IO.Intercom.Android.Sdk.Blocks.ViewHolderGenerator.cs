/*
 * Exposes a Java class to .NET through JNI, so managed code can read twelve holder getters and
 * call two static layout builders that each return a LinearLayout. Each getter comes in a set: a
 * cached delegate field, a handler factory and a static n_ callback that Java uses to reach a
 * managed override, plus the public virtual property that calls the Java getter. All of them share
 * the static _members table, which resolves Java methods from the name-and-signature strings in
 * the __id constants. Java finds each handler factory through the name given as the third argument
 * of the getter's Register attribute. The two static builders pack their arguments into a JNI
 * argument block, call the Java method, and keep the managed arguments alive until the call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Blocks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']"
	[Register ("io/intercom/android/sdk/blocks/ViewHolderGenerator", DoNotGenerateAcw=true)]
	public class ViewHolderGenerator : global::Java.Lang.Object
	{
		/// <summary>
		/// One table per Java class, shared by every instance and both static methods; it finds
		/// Java methods by the "name.signature" strings below and keeps them for reuse.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/ViewHolderGenerator", typeof (ViewHolderGenerator));

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's table, so calls it makes use this Java
		/// class rather than a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type let the runtime tell whether the instance is exactly this
		/// type or a managed subclass, which decides if a call goes virtual or non-virtual.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example when
		/// GetObject builds a wrapper for a returned handle; transfer says whether the wrapper
		/// takes over that reference.
		/// </summary>
		protected ViewHolderGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate once built, so every registration reuses the same delegate.
		/// </summary>
		static Delegate cb_getAdminHolder;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute, so Java calls this when a managed subclass
		/// overrides AdminHolder and its native method is registered.
		/// </summary>
		static Delegate GetGetAdminHolderHandler ()
		{
			// Built lazily without a lock, so two threads can each build one and the last
			// assignment stays; both wrap the same n_GetAdminHolder.
			if (cb_getAdminHolder == null)
				cb_getAdminHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdminHolder);
			return cb_getAdminHolder;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the JNI environment and native__this is the Java object
		/// whose getAdminHolder was called.
		/// </summary>
		static IntPtr n_GetAdminHolder (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller, which will release
			// it itself.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override answers, and hands Java a
			// fresh local reference that Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.AdminHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getAdminHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder AdminHolder {
			// The third argument names the handler factory above; the runtime looks it up by that
			// name, not by a direct reference.
			[Register ("getAdminHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetAdminHolderHandler")]
			get {
				// The key has the form "name.JNI signature"; here no parameters and a
				// BlocksViewHolder result.
				const string __id = "getAdminHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// A null argument pointer fits a getter with no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over and release the local
				// reference from the call; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ArticleHolder callback, same pattern as cb_getAdminHolder.
		/// </summary>
		static Delegate cb_getArticleHolder;
#pragma warning disable 0169
		static Delegate GetGetArticleHolderHandler ()
		{
			// Unlocked lazy creation, as for the admin holder.
			if (cb_getArticleHolder == null)
				cb_getArticleHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetArticleHolder);
			return cb_getArticleHolder;
		}

		/// <summary>
		/// Reached from Java only when getArticleHolder is overridden in managed code.
		/// </summary>
		static IntPtr n_GetArticleHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual ArticleHolder property chooses the result; Java gets a local reference
			// it owns.
			return JNIEnv.ToLocalJniHandle (__this.ArticleHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getArticleHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder ArticleHolder {
			[Register ("getArticleHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetArticleHolderHandler")]
			get {
				// A typo in this key or its signature would make the lookup fail when the property
				// is first read, not at build time.
				const string __id = "getArticleHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the local reference; a null result from Java becomes
				// null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ChatFullHolder callback.
		/// </summary>
		static Delegate cb_getChatFullHolder;
#pragma warning disable 0169
		static Delegate GetGetChatFullHolderHandler ()
		{
			// Created on first request and kept for later registrations.
			if (cb_getChatFullHolder == null)
				cb_getChatFullHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChatFullHolder);
			return cb_getChatFullHolder;
		}

		static IntPtr n_GetChatFullHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or builds the managed wrapper for the Java receiver without taking over its
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual ChatFullHolder, so a managed override's value is what Java
			// receives.
			return JNIEnv.ToLocalJniHandle (__this.ChatFullHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getChatFullHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder ChatFullHolder {
			[Register ("getChatFullHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetChatFullHolderHandler")]
			get {
				const string __id = "getChatFullHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls the Java getter virtually on this instance; no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned handle, releasing the local reference once wrapped.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ContainerCardHolder callback.
		/// </summary>
		static Delegate cb_getContainerCardHolder;
#pragma warning disable 0169
		static Delegate GetGetContainerCardHolderHandler ()
		{
			// Lazy creation; the cast fixes the signature as (env, this) returning a handle.
			if (cb_getContainerCardHolder == null)
				cb_getContainerCardHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContainerCardHolder);
			return cb_getContainerCardHolder;
		}

		static IntPtr n_GetContainerCardHolder (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver's reference stays with Java.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Result from the managed property, handed back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ContainerCardHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getContainerCardHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder ContainerCardHolder {
			[Register ("getContainerCardHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetContainerCardHolderHandler")]
			get {
				const string __id = "getContainerCardHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Virtual call to getContainerCardHolder with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the local reference; null stays null.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the ConversationRatingHolder callback.
		/// </summary>
		static Delegate cb_getConversationRatingHolder;
#pragma warning disable 0169
		static Delegate GetGetConversationRatingHolderHandler ()
		{
			// Built once on demand and then reused.
			if (cb_getConversationRatingHolder == null)
				cb_getConversationRatingHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationRatingHolder);
			return cb_getConversationRatingHolder;
		}

		static IntPtr n_GetConversationRatingHolder (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java receiver without taking over its reference.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives whatever the virtual ConversationRatingHolder returns.
			return JNIEnv.ToLocalJniHandle (__this.ConversationRatingHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getConversationRatingHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder ConversationRatingHolder {
			[Register ("getConversationRatingHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetConversationRatingHolderHandler")]
			get {
				const string __id = "getConversationRatingHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Looks up getConversationRatingHolder by the key above and calls it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the LinkHolder callback.
		/// </summary>
		static Delegate cb_getLinkHolder;
#pragma warning disable 0169
		static Delegate GetGetLinkHolderHandler ()
		{
			// Lazy creation, as for the other getters.
			if (cb_getLinkHolder == null)
				cb_getLinkHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkHolder);
			return cb_getLinkHolder;
		}

		static IntPtr n_GetLinkHolder (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of native__this.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's value to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.LinkHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getLinkHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder LinkHolder {
			[Register ("getLinkHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetLinkHolderHandler")]
			get {
				const string __id = "getLinkHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls the Java getLinkHolder on this instance.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the LinkListHolder callback.
		/// </summary>
		static Delegate cb_getLinkListHolder;
#pragma warning disable 0169
		static Delegate GetGetLinkListHolderHandler ()
		{
			// Created on first request.
			if (cb_getLinkListHolder == null)
				cb_getLinkListHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLinkListHolder);
			return cb_getLinkListHolder;
		}

		static IntPtr n_GetLinkListHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java gets the value of the virtual LinkListHolder.
			return JNIEnv.ToLocalJniHandle (__this.LinkListHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getLinkListHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder LinkListHolder {
			[Register ("getLinkListHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetLinkListHolderHandler")]
			get {
				const string __id = "getLinkListHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls the Java getLinkListHolder, which takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the NoteHolder callback.
		/// </summary>
		static Delegate cb_getNoteHolder;
#pragma warning disable 0169
		static Delegate GetGetNoteHolderHandler ()
		{
			// Lazily built and reused after that.
			if (cb_getNoteHolder == null)
				cb_getNoteHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNoteHolder);
			return cb_getNoteHolder;
		}

		static IntPtr n_GetNoteHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Result of the virtual NoteHolder, given to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.NoteHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getNoteHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder NoteHolder {
			[Register ("getNoteHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetNoteHolderHandler")]
			get {
				const string __id = "getNoteHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls getNoteHolder on this instance.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the PostHolder callback.
		/// </summary>
		static Delegate cb_getPostHolder;
#pragma warning disable 0169
		static Delegate GetGetPostHolderHandler ()
		{
			// Lazy creation without a lock.
			if (cb_getPostHolder == null)
				cb_getPostHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPostHolder);
			return cb_getPostHolder;
		}

		static IntPtr n_GetPostHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual PostHolder answers, so managed overrides take effect from Java too.
			return JNIEnv.ToLocalJniHandle (__this.PostHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getPostHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder PostHolder {
			[Register ("getPostHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetPostHolderHandler")]
			get {
				const string __id = "getPostHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Virtual call to the Java getPostHolder.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the PreviewHolder callback.
		/// </summary>
		static Delegate cb_getPreviewHolder;
#pragma warning disable 0169
		static Delegate GetGetPreviewHolderHandler ()
		{
			// Created once on first request.
			if (cb_getPreviewHolder == null)
				cb_getPreviewHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPreviewHolder);
			return cb_getPreviewHolder;
		}

		static IntPtr n_GetPreviewHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Value of the virtual PreviewHolder, as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.PreviewHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getPreviewHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder PreviewHolder {
			[Register ("getPreviewHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetPreviewHolderHandler")]
			get {
				const string __id = "getPreviewHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls getPreviewHolder with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the UserHolder callback, the last of the twelve getters.
		/// </summary>
		static Delegate cb_getUserHolder;
#pragma warning disable 0169
		static Delegate GetGetUserHolderHandler ()
		{
			// Lazy creation, as above.
			if (cb_getUserHolder == null)
				cb_getUserHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserHolder);
			return cb_getUserHolder;
		}

		static IntPtr n_GetUserHolder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.ViewHolderGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives the value of the virtual UserHolder.
			return JNIEnv.ToLocalJniHandle (__this.UserHolder);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='getUserHolder' and count(parameter)=0]"
		public unsafe virtual global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder UserHolder {
			[Register ("getUserHolder", "()Lio/intercom/android/sdk/blocks/BlocksViewHolder;", "GetGetUserHolderHandler")]
			get {
				const string __id = "getUserHolder.()Lio/intercom/android/sdk/blocks/BlocksViewHolder;";
				// Calls the Java getUserHolder on this instance.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='createLayoutFromBlocks' and count(parameter)=3 and parameter[1][@type='io.intercom.android.sdk.blocks.BlocksViewHolder'] and parameter[2][@type='java.util.List&lt;io.intercom.android.sdk.blocks.models.Block&gt;'] and parameter[3][@type='android.content.Context']]"
		[Register ("createLayoutFromBlocks", "(Lio/intercom/android/sdk/blocks/BlocksViewHolder;Ljava/util/List;Landroid/content/Context;)Landroid/widget/LinearLayout;", "")]
		public unsafe static global::Android.Widget.LinearLayout CreateLayoutFromBlocks (global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder blocksNoteViewHolder, global::System.Collections.Generic.IList<global::IO.Intercom.Android.Sdk.Blocks.Models.Block> blockParts, global::Android.Content.Context context)
		{
			// Key for the static Java method: holder, java.util.List and Context in, LinearLayout
			// out.
			const string __id = "createLayoutFromBlocks.(Lio/intercom/android/sdk/blocks/BlocksViewHolder;Ljava/util/List;Landroid/content/Context;)Landroid/widget/LinearLayout;";
			// Turns the managed list into a Java List local reference that this method owns and
			// must delete.
			var native_blockParts = global::Android.Runtime.JavaList<global::IO.Intercom.Android.Sdk.Blocks.Models.Block>.ToLocalJniHandle (blockParts);
			try {
				// Three JNI argument slots on the stack, freed when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null holder is passed as a Java null; otherwise the wrapper's raw handle.
				__args [0] = new JniArgumentValue ((blocksNoteViewHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blocksNoteViewHolder).Handle);
				__args [1] = new JniArgumentValue (native_blockParts);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call on the Java class; no instance is needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned layout's local reference is taken over by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the wrappers reachable until the call returns, so a collection cannot
				// release the handles Java is still using.
				global::System.GC.KeepAlive (blocksNoteViewHolder);
				global::System.GC.KeepAlive (blockParts);
				global::System.GC.KeepAlive (context);
				// In finally, so the list reference is deleted even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_blockParts);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/class[@name='ViewHolderGenerator']/method[@name='createPartsLayout' and count(parameter)=3 and parameter[1][@type='io.intercom.android.sdk.blocks.BlocksViewHolder'] and parameter[2][@type='io.intercom.android.sdk.models.Part'] and parameter[3][@type='android.content.Context']]"
		[Register ("createPartsLayout", "(Lio/intercom/android/sdk/blocks/BlocksViewHolder;Lio/intercom/android/sdk/models/Part;Landroid/content/Context;)Landroid/widget/LinearLayout;", "")]
		public unsafe static global::Android.Widget.LinearLayout CreatePartsLayout (global::IO.Intercom.Android.Sdk.Blocks.BlocksViewHolder blocksNoteViewHolder, global::IO.Intercom.Android.Sdk.Models.Part part, global::Android.Content.Context context)
		{
			// Same shape as CreateLayoutFromBlocks but takes one Part; no conversion is needed, so
			// nothing needs deleting afterwards.
			const string __id = "createPartsLayout.(Lio/intercom/android/sdk/blocks/BlocksViewHolder;Lio/intercom/android/sdk/models/Part;Landroid/content/Context;)Landroid/widget/LinearLayout;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((blocksNoteViewHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blocksNoteViewHolder).Handle);
				// A null part is passed to Java as null.
				__args [1] = new JniArgumentValue ((part == null) ? IntPtr.Zero : ((global::Java.Lang.Object) part).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call through the shared table, keyed by the string above.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.LinearLayout> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps all three managed arguments alive until the Java call has finished with
				// their handles.
				global::System.GC.KeepAlive (blocksNoteViewHolder);
				global::System.GC.KeepAlive (part);
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
