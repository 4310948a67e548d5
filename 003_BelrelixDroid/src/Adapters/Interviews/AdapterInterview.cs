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
    public class AdapterInterview : RecyclerView.Adapter, AdapterDashboardInterviews.OnItemClickListener
    {
        #region Variables
        const int LOADING = 100;
        readonly List<InterviewList> interviewList = new List<InterviewList>();
        readonly AdapterDashboardInterviews rowAdapter;
        OnItemClickListener listener;
        bool isLoadingAdded;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion Variables

        public AdapterInterview(Context context)
        {
            rowAdapter = new AdapterDashboardInterviews(context, interviewList);
            rowAdapter.setItemClickListner(this);
        }

        #region Override Methods
        public override int ItemCount => interviewList.Count;

        public override int GetItemViewType(int position) => position == interviewList.Count - 1 && isLoadingAdded ? LOADING : 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == LOADING)
                return new ViewHolderLoading(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_loading, parent, false));
            return rowAdapter.OnCreateViewHolder(parent, viewType);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is AdapterDashboardInterviews.ViewHolder vh)
            {
                rowAdapter.OnBindViewHolder(holder, position);
                vh.tvArchived.Visibility = interviewList[position].Archived ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        #endregion Override Methods

        #region Paging
        public void AddAll(List<InterviewList> interviews)
        {
            interviewList.AddRange(interviews);
            NotifyDataSetChanged();
        }

        public void ClearAll()
        {
            isLoadingAdded = false;
            interviewList.Clear();
            NotifyDataSetChanged();
        }

        public void AddLoadingFooter()
        {
            isLoadingAdded = true;
            interviewList.Add(new InterviewList());
            NotifyItemInserted(interviewList.Count - 1);
        }

        public void RemoveLoadingFooter()
        {
            if (!isLoadingAdded) return;
            isLoadingAdded = false;
            interviewList.RemoveAt(interviewList.Count - 1);
            NotifyItemRemoved(interviewList.Count);
        }
        #endregion Paging

        public void onItemClick(View v, InterviewList item, int position)
        {
            listener?.onItemClick(v, item, position);
        }

        public interface OnItemClickListener
        {
            void onItemClick(View v, InterviewList item, int position);
        }

        public class ViewHolderLoading : RecyclerView.ViewHolder
        {
            public ViewHolderLoading(View itemView) : base(itemView) { }
        }
    }
}
