/*
 * Most setters build a new FontDrawableBelrelix on each call from the glyph text, a resolved color
 * and a size, then hand it to one view or menu item; nothing is cached or shared. The text-view
 * setters use SetCompoundDrawables, which replaces all four compound slots, so setting a left icon
 * removes a right one set earlier. Two text-view setters instead pass drawable resource ids with
 * intrinsic bounds: the SetDrawableTopIcon overload without color or size, and SetNoDrawableIcon.
 * SetMenuOverflowIcon uses a fixed drawable resource. FileHelper's extension-icon methods are
 * among the callers.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Belrelix.Helpers;
using Android.Support.Design.Widget;
using Clans.Fab;

namespace Belrelix.Droid.AndroidHelpers
{
    /// <summary>
    /// Wraps icon-font glyphs in FontDrawableBelrelix and attaches them to views. An icon argument
    /// is a string resource id whose text is the glyph. An int color is a color resource id
    /// resolved through CustomColor, and a string color is hex text.
    /// </summary>
    public static class FontIcons
    {
        /// <summary>
        /// A null Design-library button is skipped, whereas the Clans overload below calls through
        /// without a null check.
        /// </summary>
        public static void SetFabImageDrawable(Context context, Android.Support.Design.Widget.FloatingActionButton fab, int icon, int iconColor, int iconSize)
        {
            if (fab != null)
            {
                fab.SetImageDrawable(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize));
            }
        }

		public static void SetFabImageDrawable(Context context, Clans.Fab.FloatingActionButton fab, int icon, int iconColor, int iconSize)
		{
			fab.SetImageDrawable(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize));
		}

        /// <summary>
        /// Sets the drawable right icon.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="textView">Text view.</param>
        /// <param name="icon">Icon.</param>
        /// <param name="iconColor">Icon color.</param>
        public static void SetDrawableRightIcon(Context context, TextView textView, int icon, int iconColor, int iconSize)
        {
            // SetCompoundDrawables uses the drawable's current bounds, not its intrinsic size, so
            // it shows only if FontDrawableBelrelix has set bounds. All four slots are replaced, so
            // any other existing icons are cleared.
            textView.SetCompoundDrawables(null, null, new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null);
        }

        /// <summary>
        /// The hex text goes through ConvertHex3ToHex6 before Color.ParseColor, which accepts
        /// #RRGGBB or #AARRGGBB and throws IllegalArgumentException on text it can't parse.
        /// </summary>
        public static void SetDrawableRightIcon(Context context, TextView textView, int icon, string iconColor, int iconSize)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconColor);
            textView.SetCompoundDrawables(null, null, new FontDrawableBelrelix(context, context.GetString(icon), global::Android.Graphics.Color.ParseColor(color), iconSize), null);
        }

        /// <summary>
        /// Sets the drawable text view left icon.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="textView">Text view.</param>
        /// <param name="icon">Icon.</param>
        /// <param name="iconColor">Icon color.</param>
        public static void SetDrawableLeftIcon(Context context, TextView textView, int icon, int iconColor, int iconSize)
        {
            // Fills only the left slot; top, right and bottom are set to null.
            textView.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null, null, null);
        }

        public static void SetDrawableLeftIcon(Context context, TextView textView, int icon, string iconColor, int iconSize)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconColor);
            textView.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(icon), global::Android.Graphics.Color.ParseColor(color), iconSize), null, null, null);
        }

        /// <summary>
        /// The left glyph's color is hex text and the right glyph's is a color resource id, while
        /// both glyphs share iconSize.
        /// </summary>
        public static void SetDrawableLeftRightIcon(Context context, TextView textView, int iconLeft, string iconLeftColor, int iconSize, int iconRight, int iconRightColor)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconLeftColor);
            textView.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(iconLeft), global::Android.Graphics.Color.ParseColor(color), iconSize), null, new FontDrawableBelrelix(context, context.GetString(iconRight), CustomColor.GetColor(context, iconRightColor), iconSize), null);
        }
        /// <summary>
        /// Each side has its own color resource and size. FileHelper.Extension_Icon passes 24 for
        /// the left glyph and 16 for the right arrow.
        /// </summary>
        public static void SetDrawableLeftRightIcon(Context context, TextView textView, int iconLeft, int iconLeftColor, int iconSizeLeft, int iconRight, int iconRightColor, int iconSizeRight)
        {
            textView.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(iconLeft), CustomColor.GetColor(context, iconLeftColor), iconSizeLeft), null, new FontDrawableBelrelix(context, context.GetString(iconRight), CustomColor.GetColor(context, iconRightColor), iconSizeRight), null);
        }

        public static void SetDrawableTopIcon(Context context, TextView textView, int icon, int iconColor, int iconSize)
        {
            textView.SetCompoundDrawables(null, new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null, null);
        }

        /// <summary>
        /// Here icon is a drawable resource id, not a glyph string, and the drawable keeps its
        /// intrinsic bounds; 0 in the other slots clears them.
        /// </summary>
        public static void SetDrawableTopIcon(Context context, TextView textView, int icon)
        {
            textView.SetCompoundDrawablesWithIntrinsicBounds(0, icon, 0, 0);
        }

        public static void SetNoDrawableIcon(Context context, TextView textView)
        {
            // Zero in every slot removes all compound drawables.
            textView.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
        }

        public static void SetIconForImageView(Context context, ImageView imageView, int icon, int iconColor, int iconSize)
        {
            imageView.SetImageDrawable(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize));
        }

        public static void SetIconForImageView(Context context, ImageView imageView, int icon, string iconColor, int iconSize)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconColor);
            imageView.SetImageDrawable(new FontDrawableBelrelix(context, context.GetString(icon), global::Android.Graphics.Color.ParseColor(color), iconSize));
        }

        /// <summary>
        /// AutoCompleteTextView is a TextView, so this behaves like SetDrawableRightIcon and clears
        /// the other three slots.
        /// </summary>
        public static void SetDrawableRightAutocompleteIcon(Context context, AutoCompleteTextView autoCompleteTextView, int icon, int iconColor, int iconSize)
        {
            autoCompleteTextView.SetCompoundDrawables(null, null, new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null);
        }

        public static void SetCheckboxDrawableLeftIcon(Context context, CheckBox checkBox, int icon, int iconColor, int iconSize)
        {
            checkBox.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null, null, null);
        }

        public static void SetDrawableLeftIconForChekbox(Context context, CheckBox checkBox, int icon, string iconColor, int iconSize)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconColor);
            checkBox.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(icon), global::Android.Graphics.Color.ParseColor(color), iconSize), null, null, null);
        }

        public static void SetDrawableLeftIcon(Context context, EditText editText, int icon, string iconColor, int iconSize)
        {
            string color = StringFormatters.ConvertHex3ToHex6(iconColor);
            editText.SetCompoundDrawables(new FontDrawableBelrelix(context, context.GetString(icon), global::Android.Graphics.Color.ParseColor(color), iconSize), null, null, null);
        }

        public static void SetDrawableRightIcon(Context context, EditText editText, int icon, int iconColor, int iconSize)
        {
            editText.SetCompoundDrawables(null, null, new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null);
        }

        public static void SetMenuIcon(Context context, IMenuItem menuItem, int icon, int iconColor, int iconSize)
        {
            // Does nothing when either the menu item or the context is null.
            if (menuItem != null && context != null)
            {
                menuItem.SetIcon(new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize));

            }
        }

       
        /// <summary>
        /// Fills only the radio button's top slot and clears the other three.
        /// </summary>
        public static void SetDrawableRadioBtnTopIcon(Context context, RadioButton radioButton, int icon, int iconColor, int iconSize)
        {
            radioButton.SetCompoundDrawables(null, new FontDrawableBelrelix(context, context.GetString(icon), CustomColor.GetColor(context, iconColor), iconSize), null, null);
        }

        /// <summary>
        /// Skips a null menu item.
        /// </summary>
        public static void SetMenuOverflowIcon(IMenuItem menuItem)
        {
            if (menuItem != null)
            {
                menuItem.SetIcon(Resource.Drawable.overflow);
            }
        }
    }
}
