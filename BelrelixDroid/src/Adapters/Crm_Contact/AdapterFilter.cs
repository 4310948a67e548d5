using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Crm_Contact;
using Belrelix.Models.Aggregates;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// The values of one contact filter (tags, or one attribute's values) with a checkbox and the
    /// number of contacts each matches. A loading footer row is kept last while more exist.
    /// </summary>
    public class AdapterFilter : PagedAdapter<Bucket>
    {
        string type;

        /// <summary>
        /// type is "Tags", whose buckets are named by Name, or an attribute's name, whose buckets
        /// show their DisplayName.
        /// </summary>
        public AdapterFilter(Context _context, string _type)
        {
            type = _type;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public CheckBox ckFilter;
            public TextView tvFilterCount;

            public ViewHolder(View itemView) : base(itemView)
            {
                ckFilter = itemView.FindViewById<CheckBox>(Resource.Id.ckFilter);
                tvFilterCount = itemView.FindViewById<TextView>(Resource.Id.tvFilterCount);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_filter_item, parent, false));
            vh.ckFilter.Click += delegate
            {
                items[vh.AdapterPosition].Selected = vh.ckFilter.Checked;
                ContactListFilterTypeActivity.menuClearAll?.SetVisible(GetCheckedItems().Count > 0);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            vh.ckFilter.Text = type == "Tags" ? item.Name : item.DisplayName;
            vh.ckFilter.Checked = item.Selected;
            vh.tvFilterCount.Text = item.Count.ToString();
        }

        public List<Bucket> GetSelectedItems() => items.Where(b => b != null && b.Selected).ToList();

        public List<Bucket> GetCheckedItems() => GetSelectedItems();
    }
}
