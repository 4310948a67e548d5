using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Common;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// A candidate's tasks, with a trailing loading row while more pages remain. A tap on the
    /// status area or on the details, and a long press on the details, go to the listener, which
    /// tells them apart by the view's id (linStatus, linDetails).
    /// </summary>
    public class AdapterTasks : PagedAdapter<DataResponseVM>
    {
        #region Variables
        Context context;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClickAsync(View v, DataResponseVM item);

            void onItemLongClickAsync(View v, DataResponseVM item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterTasks(Context _context)
        {
            context = _context;
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_candidate_task, parent, false));
            vh.linStatus.Click += (s, e) => listener?.onItemClickAsync(vh.linStatus, items[vh.AdapterPosition]);
            vh.linDetails.Click += (s, e) => listener?.onItemClickAsync(vh.linDetails, items[vh.AdapterPosition]);
            vh.linDetails.LongClick += (s, e) => listener?.onItemLongClickAsync(vh.linDetails, items[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            var item = items[position];
            FontIcons.SetIconForImageView(context, vh.ivTaskStatus, item.Complete ? Resource.String.check_circle : Resource.String.icon_dot_circled,
                item.Complete ? Resource.Color.green : Resource.Color.font_gray, BelrelixEntity.IconSizes.ICON_24);
            vh.tvTaskTitle.Text = item.Title;
            vh.tvTaskDue.Text = string.IsNullOrEmpty(item.Due) ? string.Empty : DateTimeFormater.FormatedDateTime(item.Due);
            vh.tvTaskPriority.Text = item.PriorityName;
            AppHelper.DisplayTaskPriority(context, item.Priority ?? 0, vh.tvTaskPriority);
            vh.tvTaskOwner.Text = item.Owner;
        }
        #endregion

        #region ViewHolders
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linStatus, linDetails;
            public ImageView ivTaskStatus;
            public TextView tvTaskTitle, tvTaskDue, tvTaskPriority, tvTaskOwner;

            public ViewHolder(View itemView) : base(itemView)
            {
                linStatus = itemView.FindViewById<LinearLayout>(Resource.Id.linStatus);
                linDetails = itemView.FindViewById<LinearLayout>(Resource.Id.linDetails);
                ivTaskStatus = itemView.FindViewById<ImageView>(Resource.Id.ivTaskStatus);
                tvTaskTitle = itemView.FindViewById<TextView>(Resource.Id.tvTaskTitle);
                tvTaskDue = itemView.FindViewById<TextView>(Resource.Id.tvTaskDue);
                tvTaskPriority = itemView.FindViewById<TextView>(Resource.Id.tvTaskPriority);
                tvTaskOwner = itemView.FindViewById<TextView>(Resource.Id.tvTaskOwner);
            }
        }
        #endregion
    }
}
