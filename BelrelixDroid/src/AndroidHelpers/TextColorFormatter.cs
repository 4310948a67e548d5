using Android.Content;
using Android.Text;
using Android.Text.Style;
using Belrelix.Helpers;
using Java.Lang;

namespace Belrelix.Droid.AndroidHelpers
{
    public static class TextColorFormatter
    {
        /// <summary>
        /// Markup for Html.FromHtml that shows the text bold and black.
        /// </summary>
        public static string TextBlackBold(string text)
        {
            return "<b><font color='#000000'>" + text + "</font></b>";
        }

        public static string RemoveHtmlTagFromString(string text)
        {
            return StringFormatters.RemoveHtmlTags(text);
        }

        public static string ConvertHtmlToString(string html)
        {
            return Html.FromHtml(html ?? string.Empty, FromHtmlOptions.ModeLegacy).ToString();
        }

        /// <summary>
        /// "text suffix" with only the suffix coloured, e.g. a required field's "Title *".
        /// </summary>
        public static ICharSequence FormatTextWithColor(Context context, string text, string suffix, int colorRes)
        {
            SpannableString spannable = new SpannableString(text + " " + suffix);
            spannable.SetSpan(new ForegroundColorSpan(CustomColor.GetColor(context, colorRes)), text.Length + 1, spannable.Length(), SpanTypes.ExclusiveExclusive);
            return spannable;
        }
    }
}
