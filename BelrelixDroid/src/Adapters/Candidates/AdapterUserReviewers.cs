using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// The reviewers of a score card, the one shown now checked; a tap picks a reviewer.
    /// </summary>
    public class AdapterUserReviewers : RecyclerView.Adapter
    {
        List<UserReview> lstReviewers;
        int reviewerId;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, UserReview item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterUserReviewers(Context _context, List<UserReview> _lstReviewers, int _reviewerId)
        {
            lstReviewers = _lstReviewers;
            reviewerId = _reviewerId;
        }

        public override int ItemCount => lstReviewers.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var vh = new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_check_item, parent, false));
            vh.ckItem.Click += (s, e) => listener?.onItemClick(vh.ckItem, lstReviewers[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            vh.ckItem.Text = lstReviewers[position].ReviewerName;
            vh.ckItem.Checked = lstReviewers[position].ReviewerId == reviewerId;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public CheckBox ckItem;

            public ViewHolder(View itemView) : base(itemView)
            {
                ckItem = itemView.FindViewById<CheckBox>(Resource.Id.ckItem);
            }
        }
    }
}
