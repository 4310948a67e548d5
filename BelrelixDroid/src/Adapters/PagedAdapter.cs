using System.Collections.Generic;
using Android.Support.V7.Widget;

namespace Belrelix.Droid.Adapters
{
    /// <summary>
    /// A list filled a page at a time. While another page can be fetched, a null row at the end
    /// stands for the loading footer (ViewHolderLoading). The screens call the paging members in
    /// either casing, so both are here.
    /// </summary>
    public abstract class PagedAdapter<T> : RecyclerView.Adapter where T : class
    {
        protected readonly List<T> items = new List<T>();
        public bool isLoading { get; private set; }

        public override int ItemCount => items.Count;

        public override int GetItemViewType(int position) => items[position] == null ? ViewHolderLoading.VIEW_TYPE_LOADING : 0;

        public void addAll(List<T> page)
        {
            items.AddRange(page);
            NotifyDataSetChanged();
        }

        public void AddAll(List<T> page) => addAll(page);

        public void ClearAll()
        {
            isLoading = false;
            items.Clear();
            NotifyDataSetChanged();
        }

        public void addLoadingFooter()
        {
            isLoading = true;
            items.Add(null);
            NotifyItemInserted(items.Count - 1);
        }

        public void AddLoadingFooter() => addLoadingFooter();

        public void removeLoadingFooter()
        {
            if (!isLoading) return;
            isLoading = false;
            int position = items.Count - 1;
            if (position >= 0 && items[position] == null)
            {
                items.RemoveAt(position);
                NotifyItemRemoved(position);
            }
        }

        public void RemoveLoadingFooter() => removeLoadingFooter();
    }
}
