using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Models.Jobs;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// Jobs posted by an organisation: name, department and an archived mark. A loading footer row
    /// is kept last while more pages exist.
    /// </summary>
    public class AdapterPostedJobs : PagedAdapter<ActiveJobListVM>
    {
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, ActiveJobListVM item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterPostedJobs(Context _context)
        {
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linPostedJob;
            public TextView tvPostedJobName, tvPostedJobDept, tvPostedJobArchived;

            public ViewHolder(View itemView) : base(itemView)
            {
                linPostedJob = itemView.FindViewById<LinearLayout>(Resource.Id.linPostedJob);
                tvPostedJobName = itemView.FindViewById<TextView>(Resource.Id.tvPostedJobName);
                tvPostedJobDept = itemView.FindViewById<TextView>(Resource.Id.tvPostedJobDept);
                tvPostedJobArchived = itemView.FindViewById<TextView>(Resource.Id.tvPostedJobArchived);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_posted_job, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            vh.tvPostedJobName.Text = item.JobName;
            AdapterContacts.SetText(vh.tvPostedJobDept, item.DeptName);
            vh.tvPostedJobArchived.Visibility = item.Archived ? ViewStates.Visible : ViewStates.Gone;

            if (!vh.linPostedJob.HasOnClickListeners)
                vh.linPostedJob.Click += delegate { listener?.OnItemClick(vh.linPostedJob, items[vh.AdapterPosition]); };
        }
    }
}
