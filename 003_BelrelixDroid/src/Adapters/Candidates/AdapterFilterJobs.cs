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
    public class AdapterFilterJobs : RecyclerView.Adapter
    {
        const int VIEW_TYPE_LOADING = 100;
        List<LookupVM> lstJobs = new List<LookupVM>();
        public bool isLoading { get; private set; }

        public AdapterFilterJobs(Context _context)
        {
        }

        #region Paging
        public void addAll(List<LookupVM> jobs)
        {
            lstJobs.AddRange(jobs);
            NotifyDataSetChanged();
        }

        public void Add(LookupVM job)
        {
            lstJobs.Add(job);
            NotifyItemInserted(lstJobs.Count - 1);
        }

        public void ClearAll()
        {
            isLoading = false;
            lstJobs.Clear();
            NotifyDataSetChanged();
        }

        public void addLoadingFooter()
        {
            isLoading = true;
            lstJobs.Add(null);
            NotifyItemInserted(lstJobs.Count - 1);
        }

        public void removeLoadingFooter()
        {
            if (!isLoading) return;
            isLoading = false;
            int position = lstJobs.Count - 1;
            if (position >= 0 && lstJobs[position] == null)
            {
                lstJobs.RemoveAt(position);
                NotifyItemRemoved(position);
            }
        }
        #endregion

        /// <summary>
        /// Every job row, checked or not; the caller reads or clears isChecked on them.
        /// </summary>
        public List<LookupVM> GetCheckedItems() => lstJobs.Where(j => j != null).ToList();

        public List<LookupVM> GetSelectedItems() => lstJobs.Where(j => j != null && j.isChecked).ToList();

        #region Override Methods
        public override int ItemCount => lstJobs.Count;

        public override int GetItemViewType(int position) => lstJobs[position] == null ? VIEW_TYPE_LOADING : 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == VIEW_TYPE_LOADING)
                return new ViewHolderLoading(inflater.Inflate(Resource.Layout.row_loading, parent, false));
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_check_item, parent, false));
            vh.ckItem.Click += (s, e) =>
            {
                lstJobs[vh.AdapterPosition].isChecked = vh.ckItem.Checked;
                FilterJobActivity.menuClearAll?.SetVisible(GetSelectedItems().Count > 0);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            vh.ckItem.Text = lstJobs[position].Text;
            vh.ckItem.Checked = lstJobs[position].isChecked;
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

        public class ViewHolderLoading : RecyclerView.ViewHolder
        {
            public ViewHolderLoading(View itemView) : base(itemView)
            {
            }
        }
        #endregion
    }
}
