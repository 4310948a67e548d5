using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Belrelix.Droid.Adapters.Others;
using Belrelix.Models.Interviews;

namespace Belrelix.Droid.Adapters.Interviews
{
    /// <summary>
    /// The paged interview list. Its rows are the dashboard's interview rows (bound by
    /// AdapterDashboardInterviews over the same list), plus the Archived tag and a loading footer.
    /// </summary>
    public class AdapterInterview : PagedAdapter<InterviewList>, AdapterDashboardInterviews.OnItemClickListener
    {
        #region Variables
        readonly AdapterDashboardInterviews rowAdapter;
        OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion Variables

        public AdapterInterview(Context context)
        {
            rowAdapter = new AdapterDashboardInterviews(context, items);
            rowAdapter.setItemClickListner(this);
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            return rowAdapter.OnCreateViewHolder(parent, viewType);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is AdapterDashboardInterviews.ViewHolder vh)
            {
                rowAdapter.OnBindViewHolder(holder, position);
                vh.tvArchived.Visibility = items[position].Archived ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        #endregion Override Methods

        public void onItemClick(View v, InterviewList item, int position)
        {
            listener?.onItemClick(v, item, position);
        }

        public interface OnItemClickListener
        {
            void onItemClick(View v, InterviewList item, int position);
        }
    }
}
