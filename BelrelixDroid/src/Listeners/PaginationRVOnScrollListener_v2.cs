using Android.Support.V7.Widget;

namespace Belrelix.Droid.Listeners
{
    /// <summary>
    /// PaginationRVOnScrollListener whose request is over when isLoading comes back false (or the
    /// owner clears serviceCalled itself).
    /// </summary>
    public class PaginationRVOnScrollListener_v2 : PaginationRVOnScrollListener
    {
        public override bool isLoading
        {
            get => base.isLoading;
            set { base.isLoading = value; if (!value) serviceCalled = false; }
        }

        public PaginationRVOnScrollListener_v2(LinearLayoutManager layoutManager) : base(layoutManager)
        {
        }
    }
}
