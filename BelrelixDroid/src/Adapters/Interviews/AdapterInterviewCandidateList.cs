/*
 * Binds a list of interview candidates to RecyclerView rows, each showing the name, review score
 * as text and stars, up and down vote counts, pipeline stage, avatar, archived label, interview
 * time and slot status. The constructor's list is held by reference, indexed by position, and its
 * Count is the item count. OnCreateViewHolder inflates a row, and the nested ViewHolder finds its
 * views and sets the fixed icons once. OnBindViewHolder then fills those views for one position on
 * every bind. Clicks and long clicks on a row go to the listener set through setItemClickListner,
 * with an int click type telling them apart.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Interviews;
using Belrelix.Utility;
using Refractored.Controls;
using System;
using System.Collections.Generic;
using Belrelix.Models.Lookups;

namespace Belrelix.Droid.Adapters.Interviews
{
    public class AdapterInterviewCandidateList : RecyclerView.Adapter
    {
        /// <summary>
        /// The context given to this adapter's constructor. The nested ViewHolder sets its icons
        /// with its row view's own context.
        /// </summary>
        private Context context;
        /// <summary>
        /// Held by reference, not copied, so changes the caller makes to this list show up here
        /// once the RecyclerView is notified.
        /// </summary>
        private List<InterviewCandidateList> candidateList;
        /// <summary>
        /// Null until setItemClickListner is called. The row handlers read this field at tap time,
        /// so a later call also redirects rows that are already bound.
        /// </summary>
        private OnItemClickListener listener;

        /// <summary>
        /// Must be called before any row can be tapped, because the click handlers call the
        /// listener without a null check.
        /// </summary>
        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        public AdapterInterviewCandidateList(Context _context, List<InterviewCandidateList> _candidateList)
        {
            context = _context;
            candidateList = _candidateList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Passing parent with attachToRoot false gives the row its layout params but leaves
            // attaching to the RecyclerView.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_item_interview_candidate, parent, false);
            ViewHolder viewHolder = new ViewHolder(itemView);
            return viewHolder;

        }

        /// <summary>
        /// Holders are recycled across positions, so every view that varies by row is set on each
        /// bind. Each if has an else so nothing is left over from the previous item.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;

            InterviewCandidateList item = candidateList[position];

            vh.tvCandidateName.Text = item.FullName;
            vh.tvRating.Text = item.ReviewScore.ToString();
            // The same ReviewScore feeds both the text and the star bar, so a score of 3 shows "3"
            // and three stars.
            vh.rbScrore.Rating = item.ReviewScore;
            vh.tvLikes.Text = item.UpVotes.ToString();
            vh.tvunLikes.Text = item.DownVotes.ToString();


            // The stage is shown only when the row has a stage id, the lookup finds that stage,
            // and the stage has a non-blank colour. Otherwise the view is Invisible, which keeps
            // its space in the layout.
            if (item.PipelineStageId != null)
            {
                var stageid = item.PipelineStageId;

                // The cast is safe because the null case was excluded above.
                PipelineStageVM pipelineStage = SortedPipelineStagesData.PipelineStagesDetails((int)stageid);

                if (pipelineStage != null && !string.IsNullOrWhiteSpace(pipelineStage.Color))
                {
                    // The stage icon is tinted with the stage's own colour string at the 12 size.
                    // Only its name is used as the text.
                    FontIcons.SetDrawableLeftIcon(context, vh.tvPipelineStage, Resource.String.stage, pipelineStage.Color, BelrelixEntity.IconSizes.ICON_12);
                    vh.tvPipelineStage.Text = pipelineStage.Name;
                    vh.tvPipelineStage.Visibility = ViewStates.Visible;
                }
                else
                {
                    vh.tvPipelineStage.Visibility = ViewStates.Invisible;
                }
            }
            else
            {
                vh.tvPipelineStage.Visibility = ViewStates.Invisible;
            }

            int? profilePictureId = item.ProfilePictureId;
            string profilePictureDate = item.ProfilePictureDate;
            // Only a positive id loads a picture. For example, null or 0 falls to the else branch
            // and shows the placeholder.
            if (profilePictureId != null && profilePictureId > 0)
            {
                String avatarUrl = FetchUserPictures.GetCandidatePictureURL((int)profilePictureId, BelrelixEntity.ImageSize.SIZE_SMALL, profilePictureDate);
                // The placeholder is shown while the URL loads, and DontAnimate skips the fade so
                // recycled rows don't flicker between pictures.
                Glide.With(context).Load(avatarUrl).Apply(new RequestOptions().FitCenter().Placeholder(Resource.Drawable.noProfilePicture).DontAnimate()).Into(vh.ivCandidateProfile);
            }
            else
            {
                // Clearing cancels any Glide load still pending for this recycled view, so an
                // earlier row's picture can't arrive after the placeholder is set.
                Glide.With(context).Clear(vh.ivCandidateProfile);
                vh.ivCandidateProfile.SetImageBitmap(null);
                vh.ivCandidateProfile.SetBackgroundResource(Resource.Drawable.noProfilePicture);
            }              

            // This runs after the stage block and can override it. Archived rows hide the stage with
            // Gone, and other rows keep the visibility the stage block chose.
            if (item.Archived)
            {
                vh.tvLabel.Visibility = ViewStates.Visible;
                vh.tvPipelineStage.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.tvLabel.Visibility = ViewStates.Gone;                
                // SetPadding takes pixels, so this is 10 px on every side. Only the non-archived
                // branch sets padding here.
                vh.linItemInterviewCandidateDetails.SetPadding(10, 10, 10, 10);
            }

            // A blank or null StartTime hides the time view with Gone, so it takes no space.
            // Otherwise the time is formatted by DateTimeFormater.FormattedTime.
            if (!string.IsNullOrWhiteSpace(item.StartTime))
            {
                vh.tvCandInterviewTime.Visibility = ViewStates.Visible;
                vh.tvCandInterviewTime.Text = DateTimeFormater.FormattedTime(item.StartTime);
            }
            else
            {
                vh.tvCandInterviewTime.Visibility = ViewStates.Gone;
            }

            SetInterviewSlotStatus(item.SlotStatus, vh.tvCandInterviewSlotStatus);

            // The guard attaches handlers once per row view, not once per bind, so recycled rows
            // don't stack duplicate handlers. The handlers read vh.LayoutPosition when tapped, so
            // they resolve the item currently bound to the view rather than the position of the
            // first bind.
            if (!vh.linItemInterviewCandidate.HasOnClickListeners)
            {
                vh.linItemInterviewCandidate.Click += delegate {
                    // The click type is passed as the int value of BelrelixEntity.ClickType, so
                    // listeners compare it against the same enum cast to int.
                    listener.onItemClick(vh.linItemInterviewCandidate, candidateList[vh.LayoutPosition], vh.LayoutPosition, (int)BelrelixEntity.ClickType.click);

                };
                vh.linItemInterviewCandidate.LongClick += delegate
                 {
                     listener.onItemClick(vh.linItemInterviewCandidate, candidateList[vh.LayoutPosition], vh.LayoutPosition, (int)BelrelixEntity.ClickType.longClick);

                     vh.linItemInterviewCandidate.LongClick += null;
                 };
            }
        }

        /// <summary>
        /// The text is padded with one space on each side and always drawn white on a colour picked
        /// by status: teal for Invited, yellow for Pending, dark green for Confirmed and red for
        /// Declined. Any other value, including null, also gets yellow.
        /// </summary>
        private void SetInterviewSlotStatus(string slotStatus, TextView tvCandInterviewSlotStatus)
        {
            tvCandInterviewSlotStatus.Text = " " + slotStatus + " ";
            tvCandInterviewSlotStatus.SetTextColor(CustomColor.GetColor(context, Resource.Color.c_white));
            switch (slotStatus)
            {
                case "Invited":
                    {
                        tvCandInterviewSlotStatus.SetBackgroundColor(CustomColor.GetColor(context, Resource.Color.c_teal));
                        break;
                    }
                case "Pending":
                    {
                        tvCandInterviewSlotStatus.SetBackgroundColor(CustomColor.GetColor(context, Resource.Color.c_yellow));
                        break;
                    }
                case "Confirmed":
                    {
                        tvCandInterviewSlotStatus.SetBackgroundColor(CustomColor.GetColor(context, Resource.Color.c_darkgreen));
                        break;
                    }
                case "Declined":
                    {
                        tvCandInterviewSlotStatus.SetBackgroundColor(CustomColor.GetColor(context, Resource.Color.c_red));
                        break;
                    }
                default:
                    {
                        tvCandInterviewSlotStatus.SetBackgroundColor(CustomColor.GetColor(context, Resource.Color.c_yellow));
                        break;
                    }
            }
        }

        public override int ItemCount
        {
            get
            {
                // Read on each call, so it follows the shared list's current size.
                return candidateList.Count;
            }
        }

        /// <summary>
        /// Finds the row's views once when the row is created, so each bind only sets values.
        /// </summary>
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvCandidateName;
            public TextView tvPipelineStage;
            public TextView tvRating;
            public TextView tvLikes;
            public TextView tvunLikes;
            public TextView tvLabel;
            public TextView tvCandInterviewTime;
            public TextView tvCandInterviewSlotStatus;
            public ImageView ivSelected;
            public RatingBar rbScrore;
            public LinearLayout linItemInterviewCandidate;
            public LinearLayout linItemInterviewCandidateDetails;
            public CircleImageView ivCandidateProfile;
            public ViewHolder(View itemView) : base(itemView)
            {
                tvCandidateName = itemView.FindViewById<TextView>(Resource.Id.tv_cand_name);
                tvPipelineStage = itemView.FindViewById<TextView>(Resource.Id.tv_cand_pipeline_stage);
                tvRating = itemView.FindViewById<TextView>(Resource.Id.tv_rating);
                tvLikes = itemView.FindViewById<TextView>(Resource.Id.tv_candidate_likes);
                tvunLikes = itemView.FindViewById<TextView>(Resource.Id.tv_candidate_unlikes);
                tvLabel = itemView.FindViewById<TextView>(Resource.Id.tv_label);
                tvCandInterviewTime = itemView.FindViewById<TextView>(Resource.Id.tv_cand_interview_time);
                tvCandInterviewSlotStatus = itemView.FindViewById<TextView>(Resource.Id.tv_cand_interview_slot_status);
                ivSelected = itemView.FindViewById<ImageView>(Resource.Id.iv_selected);
                ivCandidateProfile = itemView.FindViewById<CircleImageView>(Resource.Id.civ_candidate_profile);
                rbScrore = itemView.FindViewById<RatingBar>(Resource.Id.rb_score);
                linItemInterviewCandidate = itemView.FindViewById<LinearLayout>(Resource.Id.lin_item_interview_candidate);
                linItemInterviewCandidateDetails = itemView.FindViewById<LinearLayout>(Resource.Id.lin_item_interview_candidate_details);
                // Hidden at creation. No code in this adapter makes it visible.
                ivSelected.Visibility = ViewStates.Gone;
                SetIcons();
            }

            /// <summary>
            /// These icons are the same for every row, so they are set once per row view here
            /// instead of on every bind. They use the row view's own context.
            /// </summary>
            private void SetIcons()
            {
                FontIcons.SetDrawableLeftIcon(ItemView.Context, tvLikes, Resource.String.thumb_up, Resource.Color.colorAccent, BelrelixEntity.IconSizes.ICON_16);
                FontIcons.SetDrawableLeftIcon(ItemView.Context, tvunLikes, Resource.String.thumb_down, Resource.Color.themeAI, BelrelixEntity.IconSizes.ICON_16);
                FontIcons.SetIconForImageView(ItemView.Context, ivSelected, Resource.String.check_circle, Resource.Color.c_white, BelrelixEntity.IconSizes.ICON_24);
                FontIcons.SetDrawableLeftIcon(ItemView.Context, tvCandInterviewTime, Resource.String.timercircle, Resource.Color.themeAI, BelrelixEntity.IconSizes.ICON_16);
            }
        }

        public interface OnItemClickListener
        {
            /// <summary>
            /// Called for both taps and long taps. clickType is the int value of the
            /// BelrelixEntity.ClickType member.
            /// </summary>
            void onItemClick(View v, InterviewCandidateList item, int position, int clickType);
        }
    }
}
