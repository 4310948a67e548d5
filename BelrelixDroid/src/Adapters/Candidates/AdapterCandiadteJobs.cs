/*
 * Fills a RecyclerView with a candidate's jobs, one row per list entry, showing the job name, a
 * border on the primary job and the current pipeline stage with colored icons. OnBindViewHolder
 * picks one of three row states: candidate archived, job archived, or active. The two archived
 * states dim the row, turn off its tap targets and show an alert on a row tap; the active state
 * forwards taps and the row's long press to the listener set through SetItemClickListner, which
 * must be set before an active row is tapped. Because holders are reused, the handlers are kept on
 * the holder or guarded so each is attached once, and they read the row's position at tap time.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace Belrelix.Droid.Adapters.Candidates
{
    using AndroidHelpers;
    using Entities;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class AdapterCandiadteJobs : RecyclerView.Adapter
    {
        List<Models.Candidate.Candidate_Job> lstCandidateJobs;
        /// <summary>
        /// The context given to this adapter's constructor, used for dialogs. The ViewHolder sets
        /// its icons with its row view's own context.
        /// </summary>
        private Context context;

        /// <summary>
        /// When true, every row is bound in the archived-candidate state, whatever the job's own
        /// state.
        /// </summary>
        private bool isCandidateArchived;
        /// <summary>
        /// When true, the stage-change area is hidden on every row, and the flag is passed along
        /// with each tap to the listener.
        /// </summary>
        private bool isGDPRWiped;

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvCandidateJob, tvPipelineStages,tvLabel;
            public LinearLayout linCandidateJobs,linPipelineStageChange;
            public ImageView ivClose,ivNext;
            public RelativeLayout linCandidate_Jobs;
            /// <summary>
            /// Handlers are kept in these fields so a later bind can remove the exact delegate it
            /// added; null means none is attached.
            /// </summary>
            public EventHandler archivedClick;
            public EventHandler<View.LongClickEventArgs> jobLongClick;

            public ViewHolder(View itemView) : base(itemView)
            {
                tvCandidateJob = itemView.FindViewById<TextView>(Droid.Resource.Id.tvCandidateJob);
                tvPipelineStages = itemView.FindViewById<TextView>(Droid.Resource.Id.tvPipelineStages);
                linCandidateJobs = itemView.FindViewById<LinearLayout>(Droid.Resource.Id.linCandidateJobs);
                linCandidate_Jobs = itemView.FindViewById<RelativeLayout>(Droid.Resource.Id.linCandidate_Jobs);
                ivClose = itemView.FindViewById<ImageView>(Droid.Resource.Id.ivClose);
                ivNext = itemView.FindViewById<ImageView>(Droid.Resource.Id.ivNext);
                tvLabel = itemView.FindViewById<TextView>(Droid.Resource.Id.tvLabel);
                linPipelineStageChange = itemView.FindViewById<LinearLayout>(Droid.Resource.Id.linPipelineStageChange);
                // Icons are set once per holder here, not on each bind, since they are the same
                // for every row.
                SetIcons();
            }

            #region local methods
            void SetIcons()
            {
                FontIcons.SetIconForImageView(ItemView.Context, ivClose, Resource.String.belrelix_icon_cross, Resource.Color.font_gray, BelrelixEntity.IconSizes.ICON_28);
                FontIcons.SetIconForImageView(ItemView.Context, ivNext, Resource.String.belrelix_icon_arrow_right, Resource.Color.interact_blue, BelrelixEntity.IconSizes.ICON_28);
            }
            #endregion
        }

        #region Item Click Interface
        /// <summary>
        /// A single callback serves every tap target; the view passed in tells the receiver which
        /// part of the row was tapped.
        /// </summary>
        public interface OnItemClickListener
        {
            void onItemClick(View v, Models.Candidate.Candidate_Job item, int position,bool isGDPRWiped);
        }

        private OnItemClickListener listener;

        /// <summary>
        /// Must be called before an active row is tapped, since the tap handlers call the listener
        /// without a null check.
        /// </summary>
        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            this.listener = clicklisterner;
        }
        #endregion

        public AdapterCandiadteJobs(Context _context, List<Models.Candidate.Candidate_Job> _lstCandidateJobs,bool _isArchived,bool GDPRWiped)
        {
            // Keeps the caller's list itself, so the caller's
            // later changes to the list are seen here.
            lstCandidateJobs = _lstCandidateJobs;
            context = _context;
            isCandidateArchived = _isArchived;
            isGDPRWiped = GDPRWiped;
        }

        #region Create new views (invoked by the layout manager)
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row view to its parent
            // itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Droid.Resource.Layout.partial_candidate_jobs, parent, false);
            var vh = new ViewHolder(itemView);
            return vh;
        }
        #endregion

        #region Replace the contents of a view (invoked by the layout manager)

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Get element from your dataset at this position and replace the
            // contents of the view with that element
            var vh = holder as ViewHolder;
            // The layout manager passes a position in 0..ItemCount-1, so it indexes the live list
            // directly.
            Models.Candidate.Candidate_Job item = lstCandidateJobs[position];

            vh.tvCandidateJob.Text = item.Job.Name;

            if (item.IsPrimary)
            {
                vh.linCandidateJobs.SetBackgroundResource(Droid.Resource.Drawable.border_linear_layout_cirlce);
            }
            else
            {
                // Resource id 0 clears the background, which a recycled holder may still carry
                // from a primary job.
                vh.linCandidateJobs.SetBackgroundResource(0);
            }
            if (isGDPRWiped)
            {
                vh.linPipelineStageChange.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.linPipelineStageChange.Visibility = ViewStates.Visible;
            }

            // stageType stays null when the job has no Status; a null never equals any of the
            // three stage ids below, so such a row keeps its close and next icons.
            var stageType = item.Status != null ? (int?)Belrelix.Utility.SortedPipelineStagesData.StageTypeId(item.Status.Id) : null;
            if (stageType == (int)CandidateEnums.PipelineStage.Archived
                || stageType == (int)CandidateEnums.PipelineStage.Hired
                || stageType == (int)CandidateEnums.PipelineStage.Rejected
                )
            {
                // Invisible rather than Gone keeps the icons' space, so rows in these stages keep
                // the same layout as the others.
                vh.ivClose.Visibility = ViewStates.Invisible;
                vh.ivNext.Visibility = ViewStates.Invisible;
            }
            else
            {
                vh.ivClose.Visibility = ViewStates.Visible;
                vh.ivNext.Visibility = ViewStates.Visible;
            }

            // A candidate-level archive is checked first, so it wins over a job-level archive and
            // leaves the archived-job label hidden.
            if (isCandidateArchived)
            {
                vh.tvLabel.Visibility = ViewStates.Gone;

                vh.tvCandidateJob.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                vh.tvPipelineStages.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;

                vh.ivClose.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                vh.ivNext.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;

                vh.ivClose.Clickable = false;
                vh.ivNext.Clickable = false;
                vh.tvPipelineStages.Clickable = false;

                // Handlers are attached only once per view, because this runs on every bind. The
                // active branch removes this handler again, and this one removes the active row's
                // LongClick handler.
                vh.linCandidate_Jobs.LongClick -= vh.jobLongClick;
                // Clearing the field lets the active branch attach a fresh long-press handler if
                // this holder is later rebound to an active job.
                vh.jobLongClick = null;
                // The null check keeps a holder rebound to archived rows from stacking alert
                // handlers.
                if (vh.archivedClick == null)
                {
                    vh.archivedClick = (s, args) =>
                    {
                        AndroidHelpers.DialogUserRights.DialogPermissionCustomAlert(context, context.GetString(Resource.String.candidate_is_archived));
                    };
                    vh.linCandidate_Jobs.Click += vh.archivedClick;
                }
            }
            else if (item.Job.Archived)
            {
                // The label is shown only here, for an archived job of a candidate that is not
                // archived.
                vh.tvLabel.Visibility = ViewStates.Visible;

                vh.tvCandidateJob.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                vh.tvPipelineStages.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;

                vh.ivClose.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;
                vh.ivNext.Alpha = BelrelixEntity.AlphaValues.ALPHA_03;

                vh.ivClose.Clickable = false;
                vh.ivNext.Clickable = false;
                vh.tvPipelineStages.Clickable = false;

                vh.linCandidate_Jobs.LongClick -= vh.jobLongClick;
                vh.jobLongClick = null;
                if (vh.archivedClick == null)
                {
                    vh.archivedClick = (s, args) =>
                    {
                        AndroidHelpers.DialogUserRights.DialogPermissionCustomAlert(context, context.GetString(Resource.String.candidate_is_archived));
                    };
                    vh.linCandidate_Jobs.Click += vh.archivedClick;
                }

            }
            else
            {
                vh.linCandidateJobs.SetPadding(0, 20, 0, 0);
                vh.tvLabel.Visibility = ViewStates.Gone;
                vh.tvCandidateJob.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                vh.tvPipelineStages.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;

                vh.ivClose.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;
                vh.ivNext.Alpha = BelrelixEntity.AlphaValues.ALPHA_1;

                vh.ivClose.Clickable = true;
                vh.ivNext.Clickable = true;
                vh.tvPipelineStages.Clickable = true;

                // The LongClick handler is kept on the holder, so it is added only once. An
                // archived-row Click handler added earlier is removed first.
                if (vh.archivedClick != null)
                {
                    vh.linCandidate_Jobs.Click -= vh.archivedClick;
                    vh.archivedClick = null;
                }
                // The handler reads vh.LayoutPosition when the press happens, not the bind's
                // position, because one handler serves every item the holder is later bound to.
                if (vh.jobLongClick == null)
                {
                    vh.jobLongClick = (s, args) =>
                    {
                        listener.onItemClick(vh.linCandidate_Jobs, lstCandidateJobs[vh.LayoutPosition], vh.LayoutPosition, isGDPRWiped);
                    };
                    vh.linCandidate_Jobs.LongClick += vh.jobLongClick;
                }
                // These handlers are never removed; the HasOnClickListeners check keeps each
                // rebind from adding another one.
                if (!vh.tvPipelineStages.HasOnClickListeners)
                {
                    vh.tvPipelineStages.Click += (s, args) =>
                    {
                        listener.onItemClick(vh.tvPipelineStages, lstCandidateJobs[vh.LayoutPosition], vh.LayoutPosition, isGDPRWiped);
                    };
                }
                if (!vh.ivClose.HasOnClickListeners)
                {
                    vh.ivClose.Click += (s, args) =>
                    {
                        listener.onItemClick(vh.ivClose, lstCandidateJobs[vh.LayoutPosition], vh.LayoutPosition, isGDPRWiped);
                    };
                }
                if (!vh.ivNext.HasOnClickListeners)
                {
                    vh.ivNext.Click += (s, args) =>
                    {
                        listener.onItemClick(vh.ivNext, lstCandidateJobs[vh.LayoutPosition], vh.LayoutPosition, isGDPRWiped);
                    };
                }
                if (!vh.tvCandidateJob.HasOnClickListeners)
                {
                    vh.tvCandidateJob.Click += (s, args) =>
                    {
                        listener.onItemClick(vh.tvCandidateJob, lstCandidateJobs[vh.LayoutPosition], vh.LayoutPosition, isGDPRWiped);
                    };
                }
            }


            // Stage name and icons come from the sorted stages lookup by status id, and are set
            // only when the lookup finds the stage and it has a non-blank color.
            if (item.Status != null)
            {
                var stageDetails= Belrelix.Utility.SortedPipelineStagesData.PipelineStagesDetails(item.Status.Id);
                if (stageDetails != null && !string.IsNullOrWhiteSpace(stageDetails.Color))
                {
                    vh.tvPipelineStages.Text = stageDetails.Name;
                    // The arrow icon takes the stage's color string while the ellipsis uses a
                    // fixed color resource, both at the 16 icon size.
                    FontIcons.SetDrawableLeftRightIcon(context, vh.tvPipelineStages, Resource.String.icon_arrow_right, stageDetails.Color, Entities.BelrelixEntity.IconSizes.ICON_16, Resource.String.belrelix_icon_ellipsis, Resource.Color.accessory_color);
                }
            }

        }

        #endregion

        #region Return the size of your dataset (invoked by the layout manager)
        public override int ItemCount
        {
            // Counts the caller's list as it stands now, so changes to it need a notify call on
            // this adapter before the RecyclerView shows them.
            get { return lstCandidateJobs.Count; }
        }
        #endregion
    }
}
