/*
 * Static helpers that apply UI state to views an activity already holds: cursor placement,
 * dp-to-pixel conversion, tab indicators, highlighting of the selected sort option, small label
 * rows, default avatar backgrounds, floating-button label colours, priority icons and a blocking
 * progress dialog. No state is kept between calls, and each method acts only on the context and
 * views passed in. Highlighting gives the chosen button the darkcornflowerblue colour and every
 * other button colorPrimary. The progress dialog methods run in order: CreateCustomProgressBar
 * builds the dialog, ShowProgressDialog displays it with a message, and DismissProgressDialog
 * closes it, because the user cannot cancel it.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Util;
using System;
using System.IO;
using Android.OS;
using System.Net.Http;
using Belrelix.Helpers;
using Java.Net;
using System.Timers;
using static Belrelix.Entities.BelrelixEntity;
using Refractored.Controls;
using Clans.Fab;
using Belrelix.Entities;

namespace Belrelix.Droid.AndroidHelpers
{
	public class AppHelper
	{
        
        #region PlaceCursor
        /// <summary>
        /// Moves the caret to the given index, usually the text length so typing continues at the
        /// end. The index must lie within the current text, or SetSelection throws.
        /// </summary>
        public static void PlaceCursor(EditText et, int stringLength)
        {
            et.SetSelection(stringLength);
        }
        /// <summary>
        /// Same behaviour as the EditText overload, for an AutoCompleteTextView.
        /// </summary>
        public static void PlaceCursor(AutoCompleteTextView at, int stringLength)
        {
            at.SetSelection(stringLength);
        }

        #endregion
        /// <summary>
        /// Converts density-independent pixels to pixels as dp times the screen density. For
        /// example, 5 dp on a density-3.0 screen gives 15.0. Callers cast the result to int, which
        /// truncates, so 5 dp at density 1.5 gives 7.5 and then 7.
        /// </summary>
        public static float dpToPx(Context context, float dp)
        {
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
        }

        #region SetTabs
        /// <summary>
        /// Shows the indicator view of the selected tab and hides the other two. Any unknown or
        /// null tab value falls back to the "my" tab. The hidden views use Invisible rather than
        /// Gone so they keep their space, and the tab row does not shift when the selection
        /// changes.
        /// </summary>
        public static void SetTabs(string tab, View vFav, View vMy, View vAll)
        {
            switch (tab)
            {
                case "fav":
                    vFav.Visibility = ViewStates.Visible;
                    vMy.Visibility = ViewStates.Invisible;
                    vAll.Visibility = ViewStates.Invisible;
                    break;
                case "my":
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    break;
                case "all":
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Invisible;
                    vAll.Visibility = ViewStates.Visible;
                    break;
                default:
                    vFav.Visibility = ViewStates.Invisible;
                    vMy.Visibility = ViewStates.Visible;
                    vAll.Visibility = ViewStates.Invisible;
                    break;
            }
        }
        #endregion


        #region SetContactListRadioBtnSortBy
        /// <summary>
        /// Highlights the button for the order stored in XamEssentialsPreference.SortByContactList:
        /// rb1 for "CreatedAt", rb2 for "Sort.FirstName", rb3 for "Sort.LastName" and rb4 for
        /// "Sort.Organisation". The keys must match exactly, including the "Sort." prefix on three
        /// of them. Any other value, including null, highlights rb1 as "CreatedAt" does.
        /// </summary>
        public static void SetContactListRadioBtnSortBy(Context context, RadioButton rb1, RadioButton rb2, RadioButton rb3, RadioButton rb4)
        {

            switch (XamEssentialsPreference.SortByContactList)
            {
                case "CreatedAt":
                    rb1.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    rb2.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb3.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb4.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    break;

                case "Sort.FirstName":
                    rb1.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb2.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    rb3.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb4.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    break;

                case "Sort.LastName":
                    rb1.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb2.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb3.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    rb4.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    break;

                case "Sort.Organisation":
                    rb1.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb2.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb3.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb4.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    break;

                default:
                    rb1.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    rb2.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb3.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rb4.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    break;
            }

        }
        #endregion

        #region SortByAlpha
        /// <summary>
        /// Highlights rbAZ for "asc" and rbZA for "desc". Any other value, including null,
        /// highlights rbZA, the same as "desc".
        /// </summary>
        public static void SortByAlpha(Context context, string sortByAlpha, RadioButton rbAZ, RadioButton rbZA)
        {
            switch (sortByAlpha)
            {
                case "asc":
                    rbAZ.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    rbZA.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    break;

                case "desc":
                    rbAZ.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rbZA.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    break;

                default:
                    rbAZ.SetTextColor(CustomColor.GetColor(context, Resource.Color.colorPrimary));
                    rbZA.SetTextColor(CustomColor.GetColor(context, Resource.Color.darkcornflowerblue));
                    break;
            }
        }
        #endregion

        #region BuildViews
        /// <summary>
        /// Builds a horizontal row of two labels made from the same name. The first label is passed
        /// to FileHelper.ExtensionIcon and the second shows the name as text. The order of the
        /// AddView calls puts the icon label on the left.
        /// </summary>
        public static LinearLayout BuildLayoutItem(Context context, string name)
		{
			var linearLayoutItem = new LinearLayout(context);
			linearLayoutItem.Orientation = Android.Widget.Orientation.Horizontal;

            var iconView = buildLabel(context, name, true);
            var fileNameView = buildLabel(context, name, false);

            linearLayoutItem.AddView(iconView);
            linearLayoutItem.AddView(fileNameView);
			
			return linearLayoutItem;

		}
		public static TextView buildLabel(Context context, string attachment, bool isIcon)
		{
			var label = new TextView(context);

			label.SetTextSize(ComplexUnitType.Sp, 15.0f);
			label.SetTextColor(CustomColor.GetColor(context, Resource.Color.BackgroundDark));
			label.SetPadding((int)AppHelper.dpToPx(context, 5.0f), (int)AppHelper.dpToPx(context, 5.0f),
							(int)AppHelper.dpToPx(context, 5.0f), (int)AppHelper.dpToPx(context, 5.0f));
			label.SetSingleLine(true);

            if (isIcon)
                FileHelper.ExtensionIcon(context, attachment, label);
            else
                label.Text = attachment;

			return label;
		}

		/// <summary>
		/// Creates a chip-style label on the darkpurple drawable, with 16 sp text, 10 dp horizontal
		/// and 6 dp vertical padding, and text centred vertically.
		/// </summary>
		public static TextView BuildLabel(Context context, string text)
		{
			var label = new TextView(context) { Text = text };

            label.SetTextSize(ComplexUnitType.Sp, 16.0f);

            label.SetPadding((int)AppHelper.dpToPx(context, 10.0f), (int)AppHelper.dpToPx(context, 6.0f),
            (int)AppHelper.dpToPx(context, 10.0f), (int)AppHelper.dpToPx(context, 6.0f));

            //Background Color
            label.SetBackgroundResource(Resource.Drawable.darkpurple);

            label.SetMaxEms(10);
            label.Gravity = GravityFlags.CenterVertical;


            // SetMaxEms(10) caps the width. Together with single-line mode and end ellipsizing,
            // long text is cut off with an ellipsis rather than wrapping or widening the chip.
            label.SetSingleLine(true);
			label.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

			return label;
		}
        #endregion

        #region LoadDefaultImages
        /// <summary>
        /// The bitmap is cleared first because the image draws above the background. Without this,
        /// a photo left from an earlier bind would hide the editAvatar drawable.
        /// </summary>
        public static void LoadDefaultImage(CircleImageView circleImageView)
        {
            circleImageView.SetImageBitmap(null);
            circleImageView.SetBackgroundResource(Resource.Drawable.editAvatar);
        }

        /// <summary>
        /// Clears any bitmap in the same way, then shows SteelBlue for contacts and lightslategrey
        /// for everything else.
        /// </summary>
        public static void LoadDefaultContactImage(CircleImageView circleImageView, bool isContact)
        {
            circleImageView.SetImageBitmap(null);
            if (isContact)
                circleImageView.SetBackgroundResource(Resource.Drawable.SteelBlue);
            else
                circleImageView.SetBackgroundResource(Resource.Drawable.lightslategrey);
        }

        /// <summary>
        /// Clears any bitmap and shows the NermalOrg drawable as the default job image.
        /// </summary>
        public static void LoadDefaultJobImage(CircleImageView circleImageView)
        {
            circleImageView.SetImageBitmap(null);
            circleImageView.SetBackgroundResource(Resource.Drawable.NermalOrg);
        }

        #endregion


        #region FAB
        /// <summary>
        /// Sets the button's three label colours. The first two use the colour resource passed in,
        /// and the third is always darkcornflowerblue. color must be a colour resource id, because
        /// it is resolved through ContextCompat.GetColor.
        /// </summary>
        public static void FabBtn(Context context, FloatingActionButton fab, int color)
        {
            fab.SetLabelColors(Android.Support.V4.Content.ContextCompat.GetColor(context, color),
                            Android.Support.V4.Content.ContextCompat.GetColor(context, color),
                            Android.Support.V4.Content.ContextCompat.GetColor(context,Resource.Color.darkcornflowerblue));
        }
        #endregion


        #region TaskPriorities
        /// <summary>
        /// Sets a left icon of size ICON_12 on tv. Every priority uses the same glyph, with a
        /// different colour for Low, Medium and High. A value that matches none of these three
        /// leaves tv unchanged.
        /// </summary>
        public static void DisplayTaskPriority(Context context, int priority, TextView tv)
        {
            switch (priority)
            {
                case (int)Priority.Low:
                    FontIcons.SetDrawableLeftIcon(context, tv, Resource.String.material_icon_normal, Resource.Color.material_background, IconSizes.ICON_12);
                    break;
                case (int)Priority.Medium:
                    FontIcons.SetDrawableLeftIcon(context, tv, Resource.String.material_icon_normal, Resource.Color.material_filled, IconSizes.ICON_12);
                    break;
                case (int)Priority.High:
                    FontIcons.SetDrawableLeftIcon(context, tv, Resource.String.material_icon_normal, Resource.Color.material_empty, IconSizes.ICON_12);
                    break;
            }
        }
        #endregion

        #region Custom_Alert_Dialog
        /// <summary>
        /// Builds the dialog from layout_custom_progress but does not show it. SetCancelable(false)
        /// stops back presses and outside taps from closing it, so each show must be paired with
        /// DismissProgressDialog.
        /// </summary>
        public static Android.Support.V7.App.AlertDialog CreateCustomProgressBar(Context context)
        {
            var builder = new Android.Support.V7.App.AlertDialog.Builder(context);
            builder.SetCancelable(false);
            builder.SetView(Resource.Layout.layout_custom_progress);
            var _progressDialog = builder.Create();

            return _progressDialog;
        }

        /// <summary>
        /// Does nothing when the dialog is null. Show is called before the splashTips lookup
        /// because the view set on the builder is inflated when the dialog is shown. The lookup is
        /// guarded in case the layout has no splashTips view.
        /// </summary>
        public static void ShowProgressDialog(Android.Support.V7.App.AlertDialog _progressDialog, string mesg)
        {
            if (_progressDialog != null)
            {
                _progressDialog.Show();
                var splashTips = _progressDialog.FindViewById<TextView>(Resource.Id.splashTips);
                if (splashTips != null)
                {
                    splashTips.Text = mesg;
                }

            }
        }

        /// <summary>
        /// Dismisses the dialog only while it is showing, so a repeated call does nothing. The
        /// dialog argument must not be null here.
        /// </summary>
        public static void DismissProgressDialog(Android.Support.V7.App.AlertDialog _progressDialog)
        {
            if (_progressDialog.IsShowing)
            {
                _progressDialog.Dismiss();
            }
        }
        #endregion
    }
}
