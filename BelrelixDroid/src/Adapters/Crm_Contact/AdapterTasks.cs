using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Contacts;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// A contact's tasks: the checkbox completes a task, the edit icon edits it and a long press on
    /// the edit icon deletes it. A loading footer row is kept last while more pages exist.
    /// </summary>
    public class AdapterTasks : PagedAdapter<CrmTodo>
    {
        Context context;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClickAsync(View v, CrmTodo item);
            void onItemLongClickAsync(View v, CrmTodo item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterTasks(Context _context)
        {
            context = _context;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public CheckBox chkTask;
            public TextView tvTaskName, tvTaskDue;
            public ImageView ivEditTask;

            public ViewHolder(View itemView) : base(itemView)
            {
                chkTask = itemView.FindViewById<CheckBox>(Resource.Id.chkTask);
                tvTaskName = itemView.FindViewById<TextView>(Resource.Id.tvTaskName);
                tvTaskDue = itemView.FindViewById<TextView>(Resource.Id.tvTaskDue);
                ivEditTask = itemView.FindViewById<ImageView>(Resource.Id.ivEditTask);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_crm_task, parent, false));
            FontIcons.SetIconForImageView(context, vh.ivEditTask, Resource.String.icon_edit_contained, Resource.Color.icon_color, IconSizes.ICON_20);
            vh.chkTask.Click += delegate { listener?.onItemClickAsync(vh.chkTask, items[vh.AdapterPosition]); };
            vh.ivEditTask.Click += delegate { listener?.onItemClickAsync(vh.ivEditTask, items[vh.AdapterPosition]); };
            vh.ivEditTask.LongClick += delegate { listener?.onItemLongClickAsync(vh.ivEditTask, items[vh.AdapterPosition]); };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            vh.chkTask.Checked = item.Complete;
            vh.tvTaskName.Text = item.Title;
            AppHelper.DisplayTaskPriority(context, item.Priority, vh.tvTaskName);
            AdapterContacts.SetText(vh.tvTaskDue, DateTime.TryParse(item.Due, out var due) ? due.ToString("dd MMM yyyy hh:mm tt") : item.Due);
        }
    }
}
