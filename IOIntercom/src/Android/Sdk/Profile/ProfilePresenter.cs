/*
 * Lets managed code drive a Java presenter object through JNI, and lets Java calls reach managed
 * subclasses that override its virtual members. Each public member forwards to the Java method of
 * the same name through the shared _members table. On the way in, it turns managed arguments into
 * JNI argument values, and it releases any local references it created once the call returns or
 * throws. In the other direction, each Get...Handler lazily creates and caches a delegate to an n_
 * method. That method finds the managed wrapper for the Java instance, converts the raw handles
 * and calls the virtual member, so an override runs. The nested enum classes read their constants
 * as Java static fields and reach valueOf and values through static calls.
 */
using Android.Runtime;
using Android.Widget;
using IO.Intercom.Android.Sdk.Models;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk.Profile
{
    /// <summary>
    /// DoNotGenerateAcw means no Java class is emitted for this type, and the attribute maps it
    /// onto the existing Java class named in the string.
    /// </summary>
    [Register("io/intercom/android/sdk/profile/ProfilePresenter", DoNotGenerateAcw = true)]
    public class ProfilePresenter : Java.Lang.Object
    {
        /// <summary>
        /// Holds the resolved Java class plus its instance, static-method and static-field tables.
        /// Every member below looks up its JNI method or field here by the "name.signature" string
        /// it passes.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/profile/ProfilePresenter", typeof(ProfilePresenter));

        /// <summary>
        /// Each cb_ field caches one marshaling delegate so it is built once and reused for every
        /// later callback from Java. The fields stay null until the runtime first asks the matching
        /// Get...Handler for it.
        /// </summary>
        private static Delegate cb_isExpanded;
        private static Delegate cb_cleanup;
        private static Delegate cb_closeProfile;
        private static Delegate cb_loadWallpaperInto_Landroid_widget_ImageView_;
        private static Delegate cb_onStop;
        private static Delegate cb_profileAutoOpened;
        private static Delegate cb_profileClicked;
        private static Delegate cb_setConversationId_Ljava_lang_String_;
        private static Delegate cb_setTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I;
        private static Delegate cb_setUnknownPresence;
        private static Delegate cb_startOffsetListener;

        /// <summary>
        /// Raw JNI handle of the Java class that _members resolved, for code that needs the class
        /// reference directly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The runtime compares an instance's type with ThresholdClass and ThresholdType to tell
        /// whether it is exactly this class or a managed subclass when choosing how to dispatch a
        /// Java method.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java instance. transfer says
        /// whether the wrapper takes over that reference or leaves ownership with the caller.
        /// </summary>
        protected ProfilePresenter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Named as the connector in the Register attribute of IsExpanded. The runtime calls it
        /// when a managed subclass overrides that member, so Java calls to isExpanded land in
        /// n_IsExpanded.
        /// </summary>
        private static Delegate GetIsExpandedHandler()
        {
            if (cb_isExpanded == null)
                cb_isExpanded = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, bool>(n_IsExpanded));
            return cb_isExpanded;
        }

        private static bool n_IsExpanded(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the handle belongs to the Java caller for the length of the
            // callback, so the wrapper must not delete it.
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so a subclass override supplies the value
            // returned to Java.
            return presenter.IsExpanded;
        }

        public virtual unsafe bool IsExpanded
        {
            [Register("isExpanded", "()Z", "GetIsExpandedHandler")]
            get
            {
                // The signature string "()Z" selects the Java boolean method taking no arguments.
                // A null argument pointer is passed because there is nothing to marshal.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isExpanded.()Z", this, null);
            }
        }

        private static Delegate GetCleanupHandler()
        {
            if (cb_cleanup == null)
                cb_cleanup = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Cleanup));
            return cb_cleanup;
        }

        private static void n_Cleanup(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.Cleanup();
        }

        [Register("cleanup", "()V", "GetCleanupHandler")]
        public virtual unsafe void Cleanup()
        {
            // Like the other no-argument void members, this only forwards the call. All of the
            // cleanup behavior lives in the Java method or in a managed override.
            _members.InstanceMethods.InvokeVirtualVoidMethod("cleanup.()V", this, null);
        }

        private static Delegate GetCloseProfileHandler()
        {
            if (cb_closeProfile == null)
                cb_closeProfile = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_CloseProfile));
            return cb_closeProfile;
        }

        private static void n_CloseProfile(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.CloseProfile();
        }

        [Register("closeProfile", "()V", "GetCloseProfileHandler")]
        public virtual unsafe void CloseProfile()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("closeProfile.()V", this, null);
        }

        private static Delegate GetLoadWallpaperInto_Landroid_widget_ImageView_Handler()
        {
            if (cb_loadWallpaperInto_Landroid_widget_ImageView_ == null)
                cb_loadWallpaperInto_Landroid_widget_ImageView_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_LoadWallpaperInto_Landroid_widget_ImageView_));
            return cb_loadWallpaperInto_Landroid_widget_ImageView_;
        }

        /// <summary>
        /// Reached from Java through the delegate cached in
        /// cb_loadWallpaperInto_Landroid_widget_ImageView_. The incoming ImageView handle is
        /// wrapped before the virtual method is called.
        /// </summary>
        private static void n_LoadWallpaperInto_Landroid_widget_ImageView_(IntPtr jnienv, IntPtr native__this, IntPtr native_imageView)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both handles are borrowed from the Java caller. Neither is released here.
            var imageView = GetObject<ImageView>(native_imageView, JniHandleOwnership.DoNotTransfer);
            presenter.LoadWallpaperInto(imageView);
        }

        [Register("loadWallpaperInto", "(Landroid/widget/ImageView;)V", "GetLoadWallpaperInto_Landroid_widget_ImageView_Handler")]
        public virtual unsafe void LoadWallpaperInto(ImageView imageView)
        {
            // The Java method takes one argument, so a one-slot argument array is allocated on the
            // stack and lives only for this call.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null ImageView is sent as a zero handle, which Java receives as null.
            args[0] = new JniArgumentValue(imageView == null ? IntPtr.Zero : imageView.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("loadWallpaperInto.(Landroid/widget/ImageView;)V", this, args);
            // Keeps the wrapper reachable until after the Java call, so its Java reference cannot
            // be released while the call still uses the raw handle.
            GC.KeepAlive(imageView);
        }

        private static Delegate GetOnStopHandler()
        {
            if (cb_onStop == null)
                cb_onStop = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnStop));
            return cb_onStop;
        }

        private static void n_OnStop(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.OnStop();
        }

        [Register("onStop", "()V", "GetOnStopHandler")]
        public virtual unsafe void OnStop()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStop.()V", this, null);
        }

        private static Delegate GetProfileAutoOpenedHandler()
        {
            if (cb_profileAutoOpened == null)
                cb_profileAutoOpened = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ProfileAutoOpened));
            return cb_profileAutoOpened;
        }

        private static void n_ProfileAutoOpened(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.ProfileAutoOpened();
        }

        [Register("profileAutoOpened", "()V", "GetProfileAutoOpenedHandler")]
        public virtual unsafe void ProfileAutoOpened()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("profileAutoOpened.()V", this, null);
        }

        private static Delegate GetProfileClickedHandler()
        {
            if (cb_profileClicked == null)
                cb_profileClicked = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_ProfileClicked));
            return cb_profileClicked;
        }

        private static void n_ProfileClicked(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.ProfileClicked();
        }

        [Register("profileClicked", "()V", "GetProfileClickedHandler")]
        public virtual unsafe void ProfileClicked()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("profileClicked.()V", this, null);
        }

        private static Delegate GetSetConversationId_Ljava_lang_String_Handler()
        {
            if (cb_setConversationId_Ljava_lang_String_ == null)
                cb_setConversationId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetConversationId_Ljava_lang_String_));
            return cb_setConversationId_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides SetConversationId. It converts the
        /// Java string into a managed string before calling the virtual method.
        /// </summary>
        private static void n_SetConversationId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string's characters into a managed string. The borrowed handle stays
            // owned by the Java caller.
            string conversationId = JNIEnv.GetString(native_conversationId, JniHandleOwnership.DoNotTransfer);
            presenter.SetConversationId(conversationId);
        }

        [Register("setConversationId", "(Ljava/lang/String;)V", "GetSetConversationId_Ljava_lang_String_Handler")]
        public virtual unsafe void SetConversationId(string conversationId)
        {
            // Creates a JNI local reference holding the text. This method owns that reference, so
            // the finally block must delete it.
            IntPtr nativeConversationId = JNIEnv.NewString(conversationId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeConversationId);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setConversationId.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Runs even if the Java call throws, so the local reference does not pile up in
                // the JNI local reference table.
                JNIEnv.DeleteLocalRef(nativeConversationId);
            }
        }

        private static Delegate GetSetTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_IHandler()
        {
            if (cb_setTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I == null)
                cb_setTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int>(n_SetTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I));
            return cb_setTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I;
        }

        /// <summary>
        /// Converts four Java arguments: the admin and the CharSequence are wrapped as objects, the
        /// list becomes an IList view, and maxWidth arrives as a plain int that needs no
        /// conversion.
        /// </summary>
        private static void n_SetTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_I(IntPtr jnienv, IntPtr native__this, IntPtr native_lastParticipant, IntPtr native_groupParticipants, IntPtr native_lastActiveTime, int maxWidth)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var lastParticipant = GetObject<LastParticipatingAdmin>(native_lastParticipant, JniHandleOwnership.DoNotTransfer);
            // Yields an IList over the Java list handle, which stays owned by the Java caller
            // because of DoNotTransfer.
            IList<Participant> groupParticipants = JavaList<Participant>.FromJniHandle(native_groupParticipants, JniHandleOwnership.DoNotTransfer);
            var lastActiveTime = GetObject<Java.Lang.ICharSequence>(native_lastActiveTime, JniHandleOwnership.DoNotTransfer);
            presenter.SetTeammatePresence(lastParticipant, groupParticipants, lastActiveTime, maxWidth);
        }

        [Register("setTeammatePresence", "(Lio/intercom/android/sdk/models/LastParticipatingAdmin;Ljava/util/List;Ljava/lang/CharSequence;I)V", "GetSetTeammatePresence_Lio_intercom_android_sdk_models_LastParticipatingAdmin_Ljava_util_List_Ljava_lang_CharSequence_IHandler")]
        public virtual unsafe void SetTeammatePresence(LastParticipatingAdmin lastParticipant, IList<Participant> groupParticipants, Java.Lang.ICharSequence lastActiveTime, int maxWidth)
        {
            // Both conversions return local references that this method creates and owns. They are
            // deleted in the finally block once the call is over.
            IntPtr nativeGroupParticipants = JavaList<Participant>.ToLocalJniHandle(groupParticipants);
            IntPtr nativeLastActiveTime = CharSequence.ToLocalJniHandle(lastActiveTime);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                // lastParticipant is already a Java peer, so its existing handle is passed
                // directly, or zero for null. No new reference is made for it, and it is not in
                // the delete list.
                args[0] = new JniArgumentValue(lastParticipant == null ? IntPtr.Zero : lastParticipant.Handle);
                args[1] = new JniArgumentValue(nativeGroupParticipants);
                args[2] = new JniArgumentValue(nativeLastActiveTime);
                // The argument order must match the JNI signature exactly: admin, list,
                // CharSequence, int.
                args[3] = new JniArgumentValue(maxWidth);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setTeammatePresence.(Lio/intercom/android/sdk/models/LastParticipatingAdmin;Ljava/util/List;Ljava/lang/CharSequence;I)V", this, args);
            }
            finally
            {
                // Only the two references created above are deleted. The lastParticipant handle
                // belongs to its wrapper.
                JNIEnv.DeleteLocalRef(nativeGroupParticipants);
                JNIEnv.DeleteLocalRef(nativeLastActiveTime);
                // Keeps the managed objects alive until the Java call has finished, so none of
                // them can be finalized while their handles are still in use.
                GC.KeepAlive(lastParticipant);
                GC.KeepAlive(groupParticipants);
                GC.KeepAlive(lastActiveTime);
            }
        }

        /// <summary>
        /// Convenience overload for plain strings. It is not virtual, so it always forwards to the
        /// ICharSequence overload, and any override of that overload still runs.
        /// </summary>
        public void SetTeammatePresence(LastParticipatingAdmin lastParticipant, IList<Participant> groupParticipants, string lastActiveTime, int maxWidth)
        {
            // Wraps the text in a Java string so it can pass as a CharSequence. A null string
            // stays null and reaches Java as null.
            var javaLastActiveTime = lastActiveTime == null ? null : new Java.Lang.String(lastActiveTime);
            SetTeammatePresence(lastParticipant, groupParticipants, javaLastActiveTime, maxWidth);
            // Disposes the temporary Java string right after the call, rather than waiting for the
            // garbage collector to release it.
            javaLastActiveTime?.Dispose();
        }

        private static Delegate GetSetUnknownPresenceHandler()
        {
            if (cb_setUnknownPresence == null)
                cb_setUnknownPresence = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SetUnknownPresence));
            return cb_setUnknownPresence;
        }

        private static void n_SetUnknownPresence(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.SetUnknownPresence();
        }

        [Register("setUnknownPresence", "()V", "GetSetUnknownPresenceHandler")]
        public virtual unsafe void SetUnknownPresence()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("setUnknownPresence.()V", this, null);
        }

        private static Delegate GetStartOffsetListenerHandler()
        {
            if (cb_startOffsetListener == null)
                cb_startOffsetListener = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StartOffsetListener));
            return cb_startOffsetListener;
        }

        private static void n_StartOffsetListener(IntPtr jnienv, IntPtr native__this)
        {
            var presenter = GetObject<ProfilePresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            presenter.StartOffsetListener();
        }

        [Register("startOffsetListener", "()V", "GetStartOffsetListenerHandler")]
        public virtual unsafe void StartOffsetListener()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("startOffsetListener.()V", this, null);
        }

        /// <summary>
        /// Wraps the Java enum nested in the presenter. Instances are obtained only through the
        /// static members below, never constructed by callers.
        /// </summary>
        [Register("io/intercom/android/sdk/profile/ProfilePresenter$ProfileState", DoNotGenerateAcw = true)]
        public sealed class ProfileState : Java.Lang.Enum
        {
            /// <summary>
            /// Separate from the outer class's _members because the nested enum is its own Java
            /// class with its own fields and methods.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/profile/ProfilePresenter$ProfileState", typeof(ProfileState));

            /// <summary>
            /// The constants Collapsed, Expanded and Idle read their static fields through
            /// _members.StaticFields.
            /// </summary>
            [Register("COLLAPSED")]
            public static ProfileState Collapsed
            {
                // Each read fetches the static field again and returns a new local reference.
                // TransferLocalRef hands that reference to the wrapper, so this getter owns no
                // leftover handle.
                get { return GetObject<ProfileState>(_members.StaticFields.GetObjectValue("COLLAPSED.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("EXPANDED")]
            public static ProfileState Expanded
            {
                get { return GetObject<ProfileState>(_members.StaticFields.GetObjectValue("EXPANDED.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("IDLE")]
            public static ProfileState Idle
            {
                get { return GetObject<ProfileState>(_members.StaticFields.GetObjectValue("IDLE.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Used only by the runtime to wrap Java enum instances, so managed code cannot create
            /// new constants.
            /// </summary>
            internal ProfileState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The registered signature returns ProfileState, but the result is typed as
            /// Java.Lang.Enum, so callers must cast it to ProfileState.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;", "")]
            public static unsafe Java.Lang.Enum ValueOf(string name)
            {
                // The name is passed to Java as a local string reference that the finally block
                // deletes.
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    // Calls the Java static valueOf. If the name matches no constant, the Java
                    // method throws and the exception comes back through this call.
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;", args);
                    // TransferLocalRef gives the returned local reference to the wrapper. The
                    // nativeName reference is still deleted separately in the finally block.
                    return GetObject<Java.Lang.Enum>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the name reference even when valueOf throws for an unknown name.
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            [Register("values", "()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;", "")]
            public static unsafe ProfileState[] Values()
            {
                // Calls Java values, which returns an array of every constant in order. GetArray
                // converts it into a ProfileState array and takes over the array's local
                // reference.
                return (ProfileState[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileState;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(ProfileState));
            }
        }

        /// <summary>
        /// Second nested enum, with the constants Team and Teammate. Its members mirror
        /// ProfileState.
        /// </summary>
        [Register("io/intercom/android/sdk/profile/ProfilePresenter$ProfileType", DoNotGenerateAcw = true)]
        public sealed class ProfileType : Java.Lang.Enum
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("io/intercom/android/sdk/profile/ProfilePresenter$ProfileType", typeof(ProfileType));

            [Register("TEAM")]
            public static ProfileType Team
            {
                get { return GetObject<ProfileType>(_members.StaticFields.GetObjectValue("TEAM.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("TEAMMATE")]
            public static ProfileType Teammate
            {
                get { return GetObject<ProfileType>(_members.StaticFields.GetObjectValue("TEAMMATE.Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal ProfileType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Unlike ProfileState.ValueOf, this method is typed as the ProfileType class itself, so
            /// no cast is needed.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", "")]
            public static unsafe ProfileType ValueOf(string name)
            {
                // Same pattern as ProfileState.ValueOf: a local string reference is made here and
                // deleted in the finally block.
                IntPtr nativeName = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeName);
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", args);
                    // Wraps the result directly as ProfileType and takes ownership of the returned
                    // local reference.
                    return GetObject<ProfileType>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeName);
                }
            }

            [Register("values", "()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", "")]
            public static unsafe ProfileType[] Values()
            {
                // One Java call returns both constants as an array. The conversion hands ownership
                // of the Java array reference to GetArray.
                return (ProfileType[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lio/intercom/android/sdk/profile/ProfilePresenter$ProfileType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(ProfileType));
            }
        }
    }
}
