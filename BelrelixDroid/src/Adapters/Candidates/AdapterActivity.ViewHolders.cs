/*
 * Holds the row view holders for the activity list adapter. Each holder is built from an inflated
 * row view, looks up its child views once by resource id and keeps them in public fields, so later
 * binding code can fill them without searching the view tree again. Some holders also draw font
 * icons into their image views right after lookup. The review holder also sets up a nested,
 * non-interactive score list that starts hidden. The SMS, Qs and VideoQs holders look up the same
 * set of ids, and only the SMS one sets an icon.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Candidates;
using Belrelix.Entities;
using Xamarin.Essentials;
using static Android.Graphics.Paint;
using static Android.Support.V7.Widget.RecyclerView;
using Activity = Android.App.Activity;
using Color = Android.Graphics.Color;
using IconSizes = Belrelix.Entities.BelrelixEntity.IconSizes;
using DynamicFormsCore;

namespace Belrelix.Droid.Adapters.Candidates
{
    public partial class AdapterActivity : RecyclerView.Adapter
    {
        public partial class ViewHolderActivityTypeMail : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Draws the mail row's font icons in blue at the 24 size. It reads the image view
            /// fields, so it only works once those fields hold views found in the row.
            /// </summary>
            void SetIcons()
            {
                FontIcons.SetIconForImageView(ItemView.Context, ivATIconMail, Resource.String.fa_envelope, Resource.Color.blue, IconSizes.ICON_24);
                FontIcons.SetIconForImageView(ItemView.Context, ivExpand, Resource.String.fa_expand, Resource.Color.blue, IconSizes.ICON_24);
                FontIcons.SetIconForImageView(ItemView.Context, ivCollapse, Resource.String.fa_expand, Resource.Color.blue, IconSizes.ICON_24);

            }
        }

        /// <summary>
        /// Holds a review row: a header with icon, title and time, a comment, an overall rating bar
        /// with an average score text, and a nested list of individual scores.
        /// </summary>
        public class ViewHolderActivityTypeReview : RecyclerView.ViewHolder
        {
            public ImageView ivATIconReview, ivIcon1, ivIcon2, ivReviewExpand;
            public TextView tvATTitleReview, tvATTimeReview, tvReviewComment, tvAvgRatingScore,tvTitleReview;
            public RatingBar rbSCTotalScore;
            public RecyclerView rvScores;
            public LinearLayout linReviewData, linATReview, linRating;
            /// <summary>
            /// Looks up every child view by id in the given row view, so the row's layout must
            /// contain all these ids. Then it configures the nested score list and draws the icons.
            /// </summary>
            public ViewHolderActivityTypeReview(View itemView) : base(itemView)
            {
                linATReview = itemView.FindViewById<LinearLayout>(Resource.Id.linATReview);
                ivATIconReview = itemView.FindViewById<ImageView>(Resource.Id.ivATIconReview);
                ivIcon1 = itemView.FindViewById<ImageView>(Resource.Id.ivIcon1);
                ivIcon2 = itemView.FindViewById<ImageView>(Resource.Id.ivIcon2);
                tvATTitleReview = itemView.FindViewById<TextView>(Resource.Id.tvATTitleReview);
                tvATTimeReview = itemView.FindViewById<TextView>(Resource.Id.tvATTimeReview);
                tvReviewComment = itemView.FindViewById<TextView>(Resource.Id.tvReviewComment);
                rbSCTotalScore = itemView.FindViewById<RatingBar>(Resource.Id.rbSCTotalScore);
                tvAvgRatingScore = itemView.FindViewById<TextView>(Resource.Id.tvAvgRatingScore);
                rvScores = itemView.FindViewById<RecyclerView>(Resource.Id.rvScores);
                // The score list starts hidden, so it takes no space in the row until binding code
                // makes it visible.
                rvScores.Visibility = ViewStates.Gone;
                linReviewData = itemView.FindViewById<LinearLayout>(Resource.Id.linReviewData);
                ivReviewExpand = itemView.FindViewById<ImageView>(Resource.Id.ivReviewExpand);
                tvTitleReview = itemView.FindViewById<TextView>(Resource.Id.tvTitleReview);
                linRating = itemView.FindViewById<LinearLayout>(Resource.Id.linRating);


                // Layout Manager Setup
                mLayoutManager = new LinearLayoutManager(ItemView.Context);
                // A vertical linear layout manager is attached here because a RecyclerView lays
                // out no rows until it has one.
                rvScores.SetLayoutManager(mLayoutManager);

                // ItemDecoration
                rvScores.AddItemDecoration(new BelrelixAndroid.AndroidHelpers.DividerItemDecorator(ContextCompat.GetDrawable(ItemView.Context, Resource.Drawable.divider)));

                // The inner list takes no clicks or focus, so taps and keyboard focus stay with
                // the surrounding row instead of being taken by the nested list.
                rvScores.Clickable = false;
                rvScores.Focusable = false;
                rvScores.FocusableInTouchMode = false;

                // With nested scrolling off, the inner list does not scroll on its own inside the
                // outer list, and the outer list handles scrolling for the whole row.
                ViewCompat.SetNestedScrollingEnabled(rvScores, false);
                // Runs last because it draws into ivATIconReview and ivReviewExpand, which only
                // hold views after the lookups above.
                SetIcons();


            }

            /// <summary>
            /// Draws a blue star for the review header and an expand icon, both at the 24 size.
            /// </summary>
            void SetIcons()
            {
                FontIcons.SetIconForImageView(ItemView.Context, ivATIconReview, Resource.String.fa_star, Resource.Color.blue, IconSizes.ICON_24);
                FontIcons.SetIconForImageView(ItemView.Context, ivReviewExpand, Resource.String.fa_expand, Resource.Color.blue, IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Holds an SMS activity row: icon, title, text content, a web view for content, time, job
        /// name, scheduled and status texts, and the row's container layout.
        /// </summary>
        public class ViewHolderActivityTypeSMS : RecyclerView.ViewHolder
        {
            public ImageView ivATIcon;
            public TextView tvATTitle, tvATContent, tvATTime, tvATJobName, tvActScheduled, tvActStatus;
            public LinearLayout linActivityType;
            public WebView wvATContent;

            /// <summary>
            /// Looks up each child view by id in the row, then draws the mobile icon into ivATIcon.
            /// The icon call must follow the lookup of ivATIcon.
            /// </summary>
            public ViewHolderActivityTypeSMS(View itemView, int actType) : base(itemView)
            {
                ivATIcon = itemView.FindViewById<ImageView>(Resource.Id.ivATIcon);
                tvATTitle = itemView.FindViewById<TextView>(Resource.Id.tvATTitle);
                tvATContent = itemView.FindViewById<TextView>(Resource.Id.tvATContent);
                tvATTime = itemView.FindViewById<TextView>(Resource.Id.tvATTime);
                tvATJobName = itemView.FindViewById<TextView>(Resource.Id.tvATJobName);
                wvATContent = itemView.FindViewById<WebView>(Resource.Id.wvATContent);
                linActivityType = itemView.FindViewById<LinearLayout>(Resource.Id.linActivityType);
                tvActScheduled = itemView.FindViewById<TextView>(Resource.Id.tvActScheduled);
                tvActStatus = itemView.FindViewById<TextView>(Resource.Id.tvActStatus);
                FontIcons.SetIconForImageView(ItemView.Context, ivATIcon, Resource.String.fa_mobile, Resource.Color.blue, IconSizes.ICON_24);
            }
        }

        /// <summary>
        /// Holds a Qs activity row with the same set of view fields as the SMS holder.
        /// </summary>
        public class ViewHolderActivityTypeQs : RecyclerView.ViewHolder
        {
            public ImageView ivATIcon;
            public TextView tvATTitle, tvATContent, tvATTime, tvATJobName, tvActScheduled, tvActStatus;
            public LinearLayout linActivityType;
            public WebView wvATContent;

            /// <summary>
            /// Looks up the same ids as the SMS holder but draws no icon, so ivATIcon shows
            /// whatever the layout or later binding code puts there.
            /// </summary>
            public ViewHolderActivityTypeQs(View itemView, int actType) : base(itemView)
            {
                ivATIcon = itemView.FindViewById<ImageView>(Resource.Id.ivATIcon);
                tvATTitle = itemView.FindViewById<TextView>(Resource.Id.tvATTitle);
                tvATContent = itemView.FindViewById<TextView>(Resource.Id.tvATContent);
                tvATTime = itemView.FindViewById<TextView>(Resource.Id.tvATTime);
                tvATJobName = itemView.FindViewById<TextView>(Resource.Id.tvATJobName);
                wvATContent = itemView.FindViewById<WebView>(Resource.Id.wvATContent);
                linActivityType = itemView.FindViewById<LinearLayout>(Resource.Id.linActivityType);
                tvActScheduled = itemView.FindViewById<TextView>(Resource.Id.tvActScheduled);
                tvActStatus = itemView.FindViewById<TextView>(Resource.Id.tvActStatus);
            }
        }

        /// <summary>
        /// Holds a VideoQs activity row with the same set of view fields as the SMS and Qs holders.
        /// </summary>
        public class ViewHolderActivityTypeVideoQs : RecyclerView.ViewHolder
        {
            public ImageView ivATIcon;
            public TextView tvATTitle, tvATContent, tvATTime, tvATJobName, tvActScheduled, tvActStatus;
            public LinearLayout linActivityType;
            public WebView wvATContent;

            /// <summary>
            /// Looks up the same ids as the Qs holder and, like it, sets no icon here.
            /// </summary>
            public ViewHolderActivityTypeVideoQs(View itemView, int actType) : base(itemView)
            {
                ivATIcon = itemView.FindViewById<ImageView>(Resource.Id.ivATIcon);
                tvATTitle = itemView.FindViewById<TextView>(Resource.Id.tvATTitle);
                tvATContent = itemView.FindViewById<TextView>(Resource.Id.tvATContent);
                tvATTime = itemView.FindViewById<TextView>(Resource.Id.tvATTime);
                tvATJobName = itemView.FindViewById<TextView>(Resource.Id.tvATJobName);
                wvATContent = itemView.FindViewById<WebView>(Resource.Id.wvATContent);
                linActivityType = itemView.FindViewById<LinearLayout>(Resource.Id.linActivityType);
                tvActScheduled = itemView.FindViewById<TextView>(Resource.Id.tvActScheduled);
                tvActStatus = itemView.FindViewById<TextView>(Resource.Id.tvActStatus);
            }
        }
    }
}
