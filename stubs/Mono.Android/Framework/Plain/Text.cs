// Stand-in for Android.Text (+ .Style, .Method): Html.FromHtml turns markup into its plain text,
// spans are kept as text only.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;

namespace Android.Text
{
    public partial interface ISpannable : ISpanned { }

    public enum FromHtmlOptions { ModeLegacy = 0 }

    public enum SpanTypes { ExclusiveExclusive = 33 }

    public partial class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;
        public SpannableString(string text) { this.text = text ?? ""; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public int Length() => text.Length;
        public override string ToString() => text;
    }

    public static class Html
    {
        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        // Line breaks and paragraph ends become new lines, other tags go, entities are decoded.
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            var s = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</(p|div|h[1-6])\s*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(style|script)[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, "<[^>]*>", "");
            return new SpannableString(WebUtility.HtmlDecode(Regex.Replace(s, @"[ \t\r]*\n[ \t\r]*", "\n")));
        }
    }

    public static partial class TextUtils
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            public static TruncateAt End { get; } = new TruncateAt();
        }
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}

namespace Android.Text.Style
{
    public partial class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color) { ForegroundColor = color; }
        public int ForegroundColor { get; }
    }

}

namespace Android.Text.Method
{
    public partial interface IMovementMethod : Android.Runtime.IJavaObject { }

    public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
