using Android.Views;
using Android.Widget;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Shows a text row only when it has a value; the labelled form puts the label in bold before
    /// the value.
    /// </summary>
    public static class ShowHideViews
    {
        public static void ShowHideTextView(TextView textView, string value)
        {
            textView.Visibility = string.IsNullOrWhiteSpace(value) ? ViewStates.Gone : ViewStates.Visible;
            textView.Text = value;
        }

        public static void ShowHideTextView(TextView textView, string label, string value)
        {
            textView.Visibility = string.IsNullOrWhiteSpace(value) ? ViewStates.Gone : ViewStates.Visible;
            textView.SetText(TextColorFormatter.RemoveHtmlTagFromString(TextColorFormatter.TextBlackBold(label) + "  " + value), TextView.BufferType.Spannable);
        }
    }
}
