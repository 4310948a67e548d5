using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Models.Candidate;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// One row per review category: its name, its score as stars and each criterion's score. Mode
    /// 0 is the score card, whose grouped categories carry no category score, so it is averaged
    /// from the criteria; mode 1 is a review in the activity feed, which carries its own.
    /// </summary>
    public class AdapterCategorizedReviewScores : RecyclerView.Adapter
    {
        List<CategorizedReviewScore> lstScores;
        int mode;

        public AdapterCategorizedReviewScores(Context _context, List<CategorizedReviewScore> _lstScores, int _mode)
        {
            lstScores = _lstScores;
            mode = _mode;
        }

        public override int ItemCount => lstScores.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_review_score, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            var item = lstScores[position];
            var criteria = item.PerCriteriaScore ?? item.ReviewScores ?? new List<Models.Common.ReviewVM>();
            double score = mode == 1 && item.CategoryScore.HasValue ? item.CategoryScore.Value : criteria.Select(c => (double)c.Score).DefaultIfEmpty().Average();
            vh.tvCategoryName.Text = item.CategoryName ?? item.Category;
            vh.rbCategoryScore.Rating = (float)score;
            vh.tvCriteriaScores.Text = string.Join("\n", criteria.Select(c => c.Name + ": " + c.Score));
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvCategoryName, tvCriteriaScores;
            public RatingBar rbCategoryScore;

            public ViewHolder(View itemView) : base(itemView)
            {
                tvCategoryName = itemView.FindViewById<TextView>(Resource.Id.tvCategoryName);
                tvCriteriaScores = itemView.FindViewById<TextView>(Resource.Id.tvCriteriaScores);
                rbCategoryScore = itemView.FindViewById<RatingBar>(Resource.Id.rbCategoryScore);
            }
        }
    }
}
