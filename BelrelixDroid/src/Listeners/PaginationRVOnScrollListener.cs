using System;
using Android.Support.V7.Widget;

namespace Belrelix.Droid.Listeners
{
    /// <summary>
    /// Raises LoadMoreEvent once when the last row comes into view, unless a page is loading, the
    /// last page is shown or a request is already out. The owner clears serviceCalled when that
    /// request ends and pushes its paging flags back after each load.
    /// </summary>
    public class PaginationRVOnScrollListener : RecyclerView.OnScrollListener
    {
        public event EventHandler LoadMoreEvent;
        readonly LinearLayoutManager layoutManager;
        public bool isLastPage;
        public virtual bool isLoading { get; set; }
        public bool serviceCalled;
        /// <summary>
        /// The total number of items the server reports.
        /// </summary>
        public int getTotalPageCount;

        public PaginationRVOnScrollListener(LinearLayoutManager layoutManager)
        {
            this.layoutManager = layoutManager;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            int visibleItemCount = layoutManager.ChildCount;
            int totalItemCount = layoutManager.ItemCount;
            int firstVisibleItemPosition = layoutManager.FindFirstVisibleItemPosition();

            if (!isLoading && !isLastPage && !serviceCalled
                && visibleItemCount + firstVisibleItemPosition >= totalItemCount && firstVisibleItemPosition >= 0)
            {
                serviceCalled = true;
                LoadMoreEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
