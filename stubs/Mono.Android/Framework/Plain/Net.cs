// Stand-in for Android.Net: Uri holds and splits its string; the network is always up here.
using System;

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string uri;
        Uri(string uri) { this.uri = uri; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        System.Uri Absolute => System.Uri.TryCreate(uri, UriKind.Absolute, out var u) ? u : null;
        public string Path => Absolute is System.Uri u ? System.Uri.UnescapeDataString(u.AbsolutePath) : uri;
        public override string ToString() => uri;
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }

    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }
}
