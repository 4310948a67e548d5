using Android.Support.V7.Widget;
using Android.Views;

namespace Belrelix.Droid.Adapters
{
    /// <summary>
    /// The row_loading footer that the paged adapters add while another page can be fetched.
    /// </summary>
    public class ViewHolderLoading : RecyclerView.ViewHolder
    {
        public const int VIEW_TYPE_LOADING = 100;

        public ViewHolderLoading(ViewGroup parent) : base(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_loading, parent, false))
        {
        }
    }
}
