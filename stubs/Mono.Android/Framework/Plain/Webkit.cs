// Stand-in for Android.Webkit: a WebView keeps what it was asked to show, and the screen dump
// shows its url, or the text of the markup it was given.
using System.Linq;

namespace Android.Webkit
{
    public partial class WebView
    {
        string data;
        public string Url { get; private set; }
        public WebSettings Settings { get; } = new WebSettings();
        public void SetWebViewClient(WebViewClient client) { }
        public void LoadUrl(string url) { Url = url; data = null; }
        public void LoadData(string data, string mimeType, string encoding) { Url = null; this.data = data; }
        public override string ScreenText => Url ?? (data == null ? null : Android.Text.Html.FromHtml(data).ToString().Trim());
    }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public int DefaultFixedFontSize { get; set; }
        public string StandardFontFamily { get; set; }
    }

    public partial class WebViewClient : Java.Lang.Object { }

    public partial class MimeTypeMap : Java.Lang.Object
    {
        static readonly (string Ext, string Mime)[] Types =
        {
            ("pdf", "application/pdf"), ("doc", "application/msword"),
            ("docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document"),
            ("xls", "application/vnd.ms-excel"), ("xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"),
            ("rtf", "application/rtf"), ("txt", "text/plain"), ("html", "text/html"), ("jpg", "image/jpeg"), ("png", "image/png"),
            ("gif", "image/gif"), ("mp4", "video/mp4"),
        };
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();
        public string GetExtensionFromMimeType(string mimeType) => Types.FirstOrDefault(t => t.Mime == mimeType).Ext;
    }
}
