using System;
using Android.Support.V7.Widget;

namespace Belrelix.Droid.Listeners
{
    /// <summary>
    /// Raises LoadMoreEvent once when the last row comes into view, unless a page is loading, the
    /// last page is shown or a request is already out. The owner pushes its paging flags back
    /// after each load; a request is over when isLoading comes back false (or the owner clears
    /// serviceCalled itself).
    /// </summary>
    public class PaginationRVOnScrollListener_v2 : RecyclerView.OnScrollListener
    {
        public event EventHandler LoadMoreEvent;
        readonly LinearLayoutManager layoutManager;
        public bool isLastPage;
        bool loading;
        public bool isLoading
        {
            get => loading;
            set { loading = value; if (!value) serviceCalled = false; }
        }
        public bool serviceCalled;

        public PaginationRVOnScrollListener_v2(LinearLayoutManager layoutManager)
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
