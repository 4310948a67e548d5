/*
 * Gives the runtime a concrete managed wrapper for Java objects registered as the DrawableResource
 * class, reporting its own peer members so that Java calls resolve against that class.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Intercom.Com.Bumptech.Glide.Load.Resource.Drawable
{
    [Register("io/intercom/com/bumptech/glide/load/resource/drawable/DrawableResource", DoNotGenerateAcw = true)]
    internal class DrawableResourceInvoker : DrawableResource
    {
        internal static readonly JniPeerMembers _members = new JniPeerMembers("io/intercom/com/bumptech/glide/load/resource/drawable/DrawableResource", typeof(DrawableResourceInvoker));

        /// <summary>
        /// Wraps an existing Java object, with the handle ownership given by the caller.
        /// </summary>
        public DrawableResourceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
