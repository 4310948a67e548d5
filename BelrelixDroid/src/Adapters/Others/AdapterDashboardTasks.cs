namespace Belrelix.Droid.Adapters.Others
{
    using System.Collections.Generic;
    using Android.Content;
    using Android.Views;
    using Android.Widget;
    using Belrelix.Models.Common;
    using Belrelix.Utility;

    /// <summary>
    /// The dashboard's page of pending tasks: a tick box that completes the task, its title, due
    /// date and priority, and the candidate it is about.
    /// </summary>
    public class AdapterDashboardTasks : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        #region Variables
        readonly List<DataResponseVM> taskList;
        OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion Variables

        public AdapterDashboardTasks(Context _context, List<DataResponseVM> _taskList)
        {
            taskList = _taskList;
        }

        #region Override Methods
        public override int ItemCount => taskList.Count;

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.dashboard_task, parent, false);
            var vh = new ViewHolder(view);
            // The handlers read the holder's position when tapped, so a recycled row reports the
            // task it shows now.
            vh.cbCompleteTask.Click += (sender, e) => listener?.onItemClick(vh.cbCompleteTask, taskList[vh.LayoutPosition], vh.LayoutPosition);
            vh.linCandidate.Click += (sender, e) => listener?.onItemClick(vh.linCandidate, taskList[vh.LayoutPosition], vh.LayoutPosition);
            return vh;
        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            var task = taskList[position];
            vh.cbCompleteTask.Checked = task.Complete;
            vh.tvTaskTitle.Text = task.Title;
            vh.tvTaskDue.Text = (string.IsNullOrEmpty(task.Due) ? string.Empty : DateTimeFormater.DisplayFormatedTime(task.Due))
                + (string.IsNullOrEmpty(task.PriorityName) ? string.Empty : " · " + task.PriorityName);
            vh.linCandidate.Visibility = string.IsNullOrEmpty(task.CandidateName) ? ViewStates.Gone : ViewStates.Visible;
            vh.tvCandidateName.Text = task.CandidateName;
        }
        #endregion Override Methods

        /// <summary>
        /// v is the tick box (cbCompleteTask) or the candidate line (linCandidate).
        /// </summary>
        public interface OnItemClickListener
        {
            void onItemClick(View v, DataResponseVM item, int position);
        }

        public class ViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            public CheckBox cbCompleteTask;
            public TextView tvTaskTitle, tvTaskDue, tvCandidateName;
            public LinearLayout linCandidate;

            public ViewHolder(View itemView) : base(itemView)
            {
                cbCompleteTask = itemView.FindViewById<CheckBox>(Resource.Id.cbCompleteTask);
                tvTaskTitle = itemView.FindViewById<TextView>(Resource.Id.tvTaskTitle);
                tvTaskDue = itemView.FindViewById<TextView>(Resource.Id.tvTaskDue);
                tvCandidateName = itemView.FindViewById<TextView>(Resource.Id.tvCandidateName);
                linCandidate = itemView.FindViewById<LinearLayout>(Resource.Id.linCandidate);
            }
        }
    }
}
