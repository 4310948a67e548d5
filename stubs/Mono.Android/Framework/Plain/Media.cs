// Stand-in for Android.Media and Android.Provider.MediaStore: no media decoding here, so
// video frames are null; MediaStore reads a picked image through the ContentResolver.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Media
{
    public partial class MediaMetadataRetriever : Java.Lang.Object
    {
        public void SetDataSource(string path) { }
        public void SetDataSource(string uri, IDictionary<string, string> headers) { }
        public Bitmap GetFrameAtTime(long timeUs) => null;
        public void Release() { }
    }
}

namespace Android.Provider
{
    public static partial class MediaStore
    {
        public static partial class Images
        {
            public static partial class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
                public static Bitmap GetBitmap(ContentResolver cr, Android.Net.Uri url) { using var s = cr.OpenInputStream(url); return BitmapFactory.DecodeStream(s); }
            }
        }
    }
}
