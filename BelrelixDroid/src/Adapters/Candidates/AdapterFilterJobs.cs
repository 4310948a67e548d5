using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Candidates;
using Belrelix.Models.Common;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// The jobs of the candidate filter, each with a check box, and a trailing loading row while
    /// more jobs remain. Checking a job shows the screen's "clear all" item.
    /// </summary>
    public class AdapterFilterJobs : PagedAdapter<LookupVM>
    {
        public AdapterFilterJobs(Context _context)
        {
        }

        #region Paging
        public void Add(LookupVM job)
        {
            items.Add(job);
            NotifyItemInserted(items.Count - 1);
        }
        #endregion

        /// <summary>
        /// Every job row, checked or not; the caller reads or clears isChecked on them.
        /// </summary>
        public List<LookupVM> GetCheckedItems() => items.Where(j => j != null).ToList();

        public List<LookupVM> GetSelectedItems() => items.Where(j => j != null && j.isChecked).ToList();

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_check_item, parent, false));
            vh.ckItem.Click += (s, e) =>
            {
                items[vh.AdapterPosition].isChecked = vh.ckItem.Checked;
                FilterJobActivity.menuClearAll?.SetVisible(GetSelectedItems().Count > 0);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            vh.ckItem.Text = items[position].Text;
            vh.ckItem.Checked = items[position].isChecked;
        }
        #endregion

        #region ViewHolders
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public CheckBox ckItem;

            public ViewHolder(View itemView) : base(itemView)
            {
                ckItem = itemView.FindViewById<CheckBox>(Resource.Id.ckItem);
            }
        }
        #endregion
    }
}
