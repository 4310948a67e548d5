/*
 * Feeds a RecyclerView of dashboard interview rows from a list of InterviewList items.
 * OnCreateViewHolder inflates the dashboard_interview layout into a ViewHolder, which looks up its
 * views and paints the fixed icons once. OnBindViewHolder then fills that holder for one item:
 * name, type, time and date, up to three interviewer avatars with a count label, and either one
 * candidate with a coloured status or batch confirmed/total counts. Pictures go through LoadImage,
 * which hands URLs to Glide. A tap on a row is passed to the OnItemClickListener set with
 * setItemClickListner.
 */
namespace Belrelix.Droid.Adapters.Others
{
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.Views;
    using Android.Widget;
    using Com.Bumptech.Glide;
    using Com.Bumptech.Glide.Request;
    using Belrelix.Entities;
    using Belrelix.Models.Interviews;
    using Belrelix.Utility;
    using Newtonsoft.Json;
    using Refractored.Controls;
    using System;
    using System.Collections.Generic;
    using Belrelix.Droid.AndroidHelpers;

    /// <summary>
    /// Rows mirror interviewList by index: ItemCount gives the row count and OnBindViewHolder reads
    /// the item at the row's position from the same list.
    /// </summary>
    public class AdapterDashboardInterviews : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        #region Variables
        /// <summary>
        /// The context passed to this adapter's constructor. ViewHolder.SetIcon uses its row's own
        /// view context instead.
        /// </summary>
        Context context;
        /// <summary>
        /// The constructor replaces this empty list with the caller's list, and the adapter keeps
        /// that reference rather than a copy, so changes the caller makes appear in rows the
        /// RecyclerView binds afterwards.
        /// </summary>
        List<InterviewList> interviewList = new List<InterviewList>();
        /// <summary>
        /// Looked up when a row is tapped, not when it is bound, so a tap goes to whichever
        /// listener was set last.
        /// </summary>
        OnItemClickListener listener;
        /// <summary>
        /// Scratch value shared by every picture in a bind: each URL is built here and passed
        /// straight to LoadImage before the next picture overwrites it.
        /// </summary>
        private string URL;
        /// <summary>
        /// Stores the receiver for row taps; because the click handler reads the field at tap time,
        /// rows bound before this call still report to the listener set here.
        /// </summary>
        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion Variables

        #region Constructor
        /// <summary>
        /// Takes the context used for colours, strings and Glide, and the list that backs every
        /// row.
        /// </summary>
        public AdapterDashboardInterviews(Context _context, List<InterviewList> _interviewList)
        {
            context = _context;
            interviewList = _interviewList;

        }
        #endregion Constructor

        #region Override Methods
        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var parentLayoutInflater = LayoutInflater.From(parent.Context);
            // attachToRoot is false because the RecyclerView adds the row itself.
            var view = parentLayoutInflater.Inflate(Resource.Layout.dashboard_interview, parent, false);
            // viewType is passed on, but the holder's constructor does not use it, so every row
            // gets the same layout and icons.
            var vh = new ViewHolder(view, viewType);
            return vh;
        }

        /// <summary>
        /// Fills a holder that may already show another item, so each branch below sets the
        /// visibility, text and image of the views it controls.
        /// </summary>
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            // position comes from the RecyclerView and indexes the same list that ItemCount
            // counts.
            var interview = interviewList[position];

            vh.tvInterviewName.Text = interview.Name;
            // The display name gets " Interview" appended, so a type named Phone shows as "Phone
            // Interview".
            vh.tvInterviewType.Text = interview.InterviewTypeDisplayName + " Interview";

            var dt = interview.Date;
            // The formatted time is split on spaces: for a result such as "10:30 AM", piece 0 is
            // "10:30" for the time view and piece 1 is "AM", padded with a space on each side, for
            // the am/pm view.
            string date = DateTimeFormater.Time_With_am_pm(dt);
            var dateList = date.Split(' ');
            vh.tvInterviewTime.Text = dateList[0];
            vh.tvInterviewTimeAMPM.Text = " " + dateList[1] + " ";
            // The date is formatted separately from the same value and shown in its own view.
            vh.tvInterviewDate.Text = DateTimeFormater.FormatDate(dt);

            // Hidden on every bind, whatever the item holds.
            vh.tvArchived.Visibility = ViewStates.Gone;

            var Interviewer = interview.Interviewers;

            // A null Interviewers list makes the lifted comparison false, so null and empty lists
            // both take the else branch that hides all avatars.
            if (Interviewer?.Count > 0)
            {
                // The three count branches split the avatar row: 1 shows one avatar plus the name,
                // 2 shows two avatars, 3 or more shows three avatars and, past three, a "+n"
                // label.
                if (Interviewer.Count == 1)
                {
                    vh.ivInterviewer1.Visibility = ViewStates.Visible;
                    vh.ivInterviewer2.Visibility = ViewStates.Gone;
                    vh.ivInterviewer3.Visibility = ViewStates.Gone;

                    // The picture URL is built from the interviewer's Id and ModifiedDate;
                    // ProfilePicId only decides whether a picture exists.
                    if (Interviewer[0].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[0].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[0].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer1);
                    }
                    else
                    {
                        // Clearing the bitmap removes any picture left by the item this recycled
                        // holder showed before, and the background shows the default user
                        // drawable.
                        vh.ivInterviewer1.SetImageBitmap(null);
                            vh.ivInterviewer1.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }

                    // With one interviewer the count label holds that person's name in white on a
                    // transparent background instead of a number.
                    vh.tvCount.Visibility = ViewStates.Visible;
                    vh.tvCount.Text = Interviewer[0].Name;
                    vh.tvCount.SetTextColor(CustomColor.GetColor(context, Resource.Color.white));
                        vh.tvCount.SetBackgroundColor(CustomColor.GetColor(context, Android.Resource.Color.Transparent));
                }
                if (Interviewer.Count == 2)
                {
                    vh.ivInterviewer1.Visibility = ViewStates.Visible;
                    vh.ivInterviewer2.Visibility = ViewStates.Visible;
                    vh.ivInterviewer3.Visibility = ViewStates.Gone;
                    // Two avatars leave nothing to count, so the label is hidden.
                    vh.tvCount.Visibility = ViewStates.Gone;

                    if (Interviewer[0].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[0].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[0].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer1);
                    }
                    else
                    {
                        vh.ivInterviewer1.SetImageBitmap(null);
                            vh.ivInterviewer1.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }

                    if (Interviewer[1].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[1].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[1].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer2);
                    }
                    else
                    {
                        vh.ivInterviewer2.SetImageBitmap(null);
                            vh.ivInterviewer2.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }
                }
                // Interviewers beyond the third get no avatar; they are counted in the label
                // below.
                if (Interviewer.Count >= 3)
                {
                    vh.ivInterviewer1.Visibility = ViewStates.Visible;
                    vh.ivInterviewer2.Visibility = ViewStates.Visible;
                    vh.ivInterviewer3.Visibility = ViewStates.Visible;

                    if (Interviewer[0].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[0].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[0].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer1);
                    }
                    else
                    {
                        vh.ivInterviewer1.SetImageBitmap(null);
                            vh.ivInterviewer1.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }

                    if (Interviewer[1].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[1].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[1].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer2);
                    }
                    else
                    {
                        vh.ivInterviewer2.SetImageBitmap(null);
                            vh.ivInterviewer2.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }

                    if (Interviewer[2].ProfilePicId != null)
                    {
                        URL = FetchUserPictures.GetUserPictureURL(Interviewer[2].Id, BelrelixEntity.ImageSize.SIZE_SMALL, Interviewer[2].ModifiedDate);
                            LoadImage(URL, vh.ivInterviewer3);
                    }
                    else
                    {
                        vh.ivInterviewer3.SetImageBitmap(null);
                            vh.ivInterviewer3.SetBackgroundResource(Resource.Drawable.img_user_02);
                    }

                    if (Interviewer.Count > 3)
                    {
                        vh.tvCount.Visibility = ViewStates.Visible;
                        // Five interviewers give 5 - 3 = 2, shown as " +2".
                        var count = Interviewer.Count - 3;
                        vh.tvCount.Text = " +" + count;
                            // The overflow label gets a shaped background from the border_gray and
                            // blue_first colours, unlike the transparent background of the
                            // one-name and none cases.
                            ShapeFormatter.SetTextViewBackgroundColor(context, vh.tvCount, Resource.Color.border_gray, Resource.Color.blue_first);
                    }
                    else
                    {
                        // Exactly three interviewers fill every avatar, so no label is needed.
                        vh.tvCount.Visibility = ViewStates.Gone;
                    }
                }
            }
            else
            {
                vh.ivInterviewer1.Visibility = ViewStates.Gone;
                vh.ivInterviewer2.Visibility = ViewStates.Gone;
                vh.ivInterviewer3.Visibility = ViewStates.Gone;

                vh.tvCount.Visibility = ViewStates.Visible;
                // No interviewers: the label shows the noneValue string in black on a transparent
                // background.
                vh.tvCount.Text = context.GetString(Resource.String.noneValue);
                vh.tvCount.SetTextColor(CustomColor.GetColor(context, Resource.Color.black));
                    vh.tvCount.SetBackgroundColor(CustomColor.GetColor(context, Android.Resource.Color.Transparent));
            }


            //Interview Category
            var category = interview.Category;
            // Only "Single" and "Batch" are handled; any other category changes none of these
            // views, so they keep the state left by the holder's previous bind.
            switch (category)
            {
                case "Single":
                    {
                        // A single interview shows the candidate block and the S category icon,
                        // and hides the batch counts and the B icon.
                        vh.linCandidate.Visibility = ViewStates.Visible;
                        vh.linCount.Visibility = ViewStates.Gone;
                        vh.ivS_InterviewCategory.Visibility = ViewStates.Visible;
                        vh.ivB_InterviewCategory.Visibility = ViewStates.Gone;

                        var InterviewCandidate = interview.InterviewCandidate;

                        if (InterviewCandidate != null)
                        {
                            vh.tvCandidateName.Text = InterviewCandidate.Name;
                            if (InterviewCandidate.ProfilePicId != null)
                            {
                                // Candidate pictures are looked up by ProfilePicId.Value and
                                // ProfilePicDate, unlike interviewer pictures, which use the
                                // user's Id.
                                URL = FetchUserPictures.GetCandidatePictureURL(InterviewCandidate.ProfilePicId.Value, BelrelixEntity.ImageSize.SIZE_SMALL,
                                    InterviewCandidate.ProfilePicDate);
                                    LoadImage(URL, vh.ivCandidateImage);
                            }
                            else
                            {
                                vh.ivCandidateImage.SetImageBitmap(null);
                                    vh.ivCandidateImage.SetBackgroundResource(Resource.Drawable.img_user_02);
                            }

                            // The raw status string is shown as text, then the switch picks the
                            // colour of the dot icon drawn to its left.
                            vh.tvStatus.Text = InterviewCandidate.Status;
                            switch (InterviewCandidate.Status)
                            {
                                case "Invited":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.yellow, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                                case "Pending":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.red, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                                case "Confirmed":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.light_green, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                                case "InProgress":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.blue_first, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                                // Completed uses the same blue dot as InProgress, so the two
                                // differ only in their text.
                                case "Completed":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.blue_first, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                                // A status matching no case keeps its text but gets no dot icon
                                // from this switch.
                                case "Declined":
                                    {
                                            FontIcons.SetDrawableLeftIcon(context, vh.tvStatus, Resource.String.icon_dot_circled, Resource.Color.light_red, BelrelixEntity.IconSizes.ICON_10);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // With no candidate the whole candidate block is hidden.
                            vh.linCandidate.Visibility = ViewStates.Gone;
                        }
                        break;
                    }
                case "Batch":
                    {
                        // A batch interview hides the candidate block and shows confirmed and
                        // total counts with the B category icon.
                        vh.linCandidate.Visibility = ViewStates.Gone;
                        vh.linCount.Visibility = ViewStates.Visible;
                        vh.ivB_InterviewCategory.Visibility = ViewStates.Visible;
                        vh.ivS_InterviewCategory.Visibility = ViewStates.Gone;

                        vh.tvConfirmedCount.Text = interview.Confirmed.ToString();
                        vh.tvOutOfCount.Text = interview.Total.ToString();
                        // The counts sit on shaped backgrounds, dark orange for confirmed and
                        // light grey for the total.
                        ShapeFormatter.SetBackgroundShapeColor(vh.tvConfirmedCount, (int)CustomColor.GetColor(context, Resource.Color.dark_orange));
                        ShapeFormatter.SetBackgroundShapeColor(vh.tvOutOfCount, (int)CustomColor.GetColor(context, Resource.Color.light_grey));
                        break;
                    }
            }
            // The handler is added only once per holder; without this check each rebind of a
            // recycled holder would add another handler and fire the listener several times per
            // tap.
            if (!vh.cvSingleInterview.HasOnClickListeners)
            {
                    vh.cvSingleInterview.Click += (object sender, EventArgs e) =>
                    {
                        // LayoutPosition is read at tap time, so a recycled holder reports its
                        // current row and item, not the ones it had when the handler was added.
                        listener.onItemClick(vh.cvSingleInterview, interviewList[vh.LayoutPosition], vh.LayoutPosition);
                    };
            }
        }

        public override int ItemCount
        {
            get
            {
                // Read from the list shared with the caller, so it reflects that list's current
                // size.
                return interviewList.Count;
            }
        }
        #endregion Override Methods

        /// <summary>
        /// Glide shows img_user_02 while the picture loads, fits the image centred and skips the
        /// fade-in, so the picture appears at once in the circular view.
        /// </summary>
        private void LoadImage(string uRL, CircleImageView circleImageView)
        {
            // Bound to this adapter's context, so the load follows that context's lifecycle
            // rather than the row's.
            Glide.With(context)
                     .Load(uRL)
                     .Apply(new RequestOptions()
                     .FitCenter()
                     .Placeholder(Resource.Drawable.img_user_02)
                     .DontAnimate())
                     .Into(circleImageView);

        }

        #region UserDefinedMethods

        /// <summary>
        /// Receives the tapped row's view, its item and its position in interviewList.
        /// </summary>
        public interface OnItemClickListener
        {
            void onItemClick(View v, InterviewList item, int position);
        }

        /// <summary>
        /// Holds the looked-up views for one row, so binding does not search the layout again each
        /// time.
        /// </summary>
        public class ViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {

            #region Variables
            /// <summary>
            /// ivInterviewer here is the inbox icon set in SetIcon; the interviewer avatars are the
            /// numbered CircleImageView fields.
            /// </summary>
            public ImageView ivS_InterviewCategory, ivB_InterviewCategory, ivCandidate, iv_Candidate,
                ivInfo, ivInterviewer , ivDate; //findById imageView Class Object

            public TextView tvInterviewName, tvCandidateName, tvStatus, tvConfirmedCount, tvOutOfCount, tvInterviewType,
                tvArchived, tvCount, tvInterviewTime, tvInterviewTimeAMPM, tvInterviewDate;//findById TextView Class Object

            public LinearLayout linCandidate, linCount, cvSingleInterview, linInterviewDate;//findById LinearLayout Class Objects

            /// <summary>
            /// These circular views are filled per bind, either by LoadImage or with the default
            /// user drawable.
            /// </summary>
            public CircleImageView ivCandidateImage, ivInterviewer1, ivInterviewer2, ivInterviewer3;//findById ImageView Class Objects

            public ProgressBar progressBar;
            #endregion Variables

            /// <summary>
            /// Looks up every view once; viewType is accepted but unused, and the date block is
            /// made visible here rather than on each bind.
            /// </summary>
            public ViewHolder(View itemView, int viewType) : base(itemView)
            {
                //findViewByIds()
                ivS_InterviewCategory = itemView.FindViewById<ImageView>(Resource.Id.ivS_InterviewCategory);
                ivB_InterviewCategory = itemView.FindViewById<ImageView>(Resource.Id.ivB_InterviewCategory);
                ivCandidate = itemView.FindViewById<ImageView>(Resource.Id.ivCandidate);
                ivCandidateImage = itemView.FindViewById<CircleImageView>(Resource.Id.ivCandidateImage);
                iv_Candidate = itemView.FindViewById<ImageView>(Resource.Id.iv_Candidate);
                ivInfo = itemView.FindViewById<ImageView>(Resource.Id.ivInfo);
                ivInterviewer = itemView.FindViewById<ImageView>(Resource.Id.ivInterviewer);
                ivInterviewer1 = itemView.FindViewById<CircleImageView>(Resource.Id.ivInterviewer1);
                ivInterviewer2 = itemView.FindViewById<CircleImageView>(Resource.Id.ivInterviewer2);
                ivInterviewer3 = itemView.FindViewById<CircleImageView>(Resource.Id.ivInterviewer3);

                tvInterviewName = itemView.FindViewById<TextView>(Resource.Id.tvInterviewName);
                tvCandidateName = itemView.FindViewById<TextView>(Resource.Id.tvCandidateName);
                tvStatus = itemView.FindViewById<TextView>(Resource.Id.tvStatus);
                tvConfirmedCount = itemView.FindViewById<TextView>(Resource.Id.tvConfirmedCount);
                tvOutOfCount = itemView.FindViewById<TextView>(Resource.Id.tvOutOfCount);
                tvInterviewType = itemView.FindViewById<TextView>(Resource.Id.tvInterviewType);
                tvArchived = itemView.FindViewById<TextView>(Resource.Id.tvArchived);
                tvCount = itemView.FindViewById<TextView>(Resource.Id.tvCount);
                tvInterviewTime = itemView.FindViewById<TextView>(Resource.Id.tvInterviewTime);
                tvInterviewTimeAMPM = itemView.FindViewById<TextView>(Resource.Id.tvInterviewTimeAMPM);

                cvSingleInterview = itemView.FindViewById<LinearLayout>(Resource.Id.cvSingleInterview);
                linCandidate = itemView.FindViewById<LinearLayout>(Resource.Id.linCandidate);
                linCount = itemView.FindViewById<LinearLayout>(Resource.Id.linCount);
                linInterviewDate = itemView.FindViewById<LinearLayout>(Resource.Id.linInterviewDate);
                ivDate = itemView.FindViewById<ImageView>(Resource.Id.ivDate);
                tvInterviewDate= itemView.FindViewById<TextView>(Resource.Id.tvInterviewDate);

                //Change Visibility
                linInterviewDate.Visibility = ViewStates.Visible;

                //use of SetIcon()
                SetIcon();
            }

            /// <summary>
            /// The icons never depend on the item, so they are set once when the holder is created
            /// rather than on each bind. Uses the row view's context.
            /// </summary>
            private void SetIcon()
            {
                // Takes the row view's context, as the holder has no reference to the adapter or
                // its context field.
                var context = ItemView.Context;
                    FontIcons.SetIconForImageView(context, ivCandidate, Resource.String.icon_user, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_16);
                    FontIcons.SetIconForImageView(context, ivInfo, Resource.String.icon_info, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_16);
                    FontIcons.SetIconForImageView(context, ivInterviewer, Resource.String.icon_inbox, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_16);
                    FontIcons.SetIconForImageView(context, iv_Candidate, Resource.String.icon_user, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_16);
                    // All five icons use orange at ICON_16; only the icon string differs.
                    FontIcons.SetIconForImageView(context, ivDate, Resource.String.icon_calendar, Resource.Color.orange, BelrelixEntity.IconSizes.ICON_16);
                }
        }
        #endregion UserDefinedMethods

    }

}
