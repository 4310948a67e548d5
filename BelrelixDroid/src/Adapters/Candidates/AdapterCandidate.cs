using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// Candidate rows (name, primary job, its stage and the location), with a trailing loading row
    /// while more pages remain. A tap on a row is passed to the listener.
    /// </summary>
    public class AdapterCandidate : PagedAdapter<CandidateListItem>
    {
        #region Variables
        Context context;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, CandidateListItem item, int position);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterCandidate(Context _context)
        {
            context = _context;
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_candidate, parent, false));
            vh.linCandidateItem.Click += (s, e) => listener?.onItemClick(vh.linCandidateItem, items[vh.AdapterPosition], vh.AdapterPosition);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            var item = items[position];
            vh.tvCandidateName.Text = item.FullName;
            if (item.IsLike)
                FontIcons.SetDrawableRightIcon(context, vh.tvCandidateName, Resource.String.iconic_star, Resource.Color.candidate_star, BelrelixEntity.IconSizes.ICON_16);
            else
                vh.tvCandidateName.SetCompoundDrawables(null, null, null, null);
            vh.tvCandidateJob.Text = item.Job?.Name ?? item.PrimaryJob;
            vh.tvCandidateStage.Text = item.Job?.Status;
            if (!string.IsNullOrWhiteSpace(item.Job?.PipelineColor))
                FontIcons.SetDrawableLeftIcon(context, vh.tvCandidateStage, Resource.String.icon_dot_circled, item.Job.PipelineColor, BelrelixEntity.IconSizes.ICON_12);
            vh.tvCandidateLocation.Text = string.Join(", ", new[] { item.City, item.State }.Where(t => !string.IsNullOrWhiteSpace(t)));
            vh.tvCandidateArchived.Visibility = item.Archived ? ViewStates.Visible : ViewStates.Gone;
        }
        #endregion

        #region ViewHolders
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linCandidateItem;
            public TextView tvCandidateName, tvCandidateJob, tvCandidateStage, tvCandidateLocation, tvCandidateArchived;

            public ViewHolder(View itemView) : base(itemView)
            {
                linCandidateItem = itemView.FindViewById<LinearLayout>(Resource.Id.linCandidateItem);
                tvCandidateName = itemView.FindViewById<TextView>(Resource.Id.tvCandidateName);
                tvCandidateJob = itemView.FindViewById<TextView>(Resource.Id.tvCandidateJob);
                tvCandidateStage = itemView.FindViewById<TextView>(Resource.Id.tvCandidateStage);
                tvCandidateLocation = itemView.FindViewById<TextView>(Resource.Id.tvCandidateLocation);
                tvCandidateArchived = itemView.FindViewById<TextView>(Resource.Id.tvCandidateArchived);
            }
        }
        #endregion
    }
}
