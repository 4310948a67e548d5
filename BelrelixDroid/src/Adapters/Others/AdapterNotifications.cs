namespace Belrelix.Droid.Adapters.Others
{
    using System.Collections.Generic;
    using Android.Content;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using Belrelix.Droid.AndroidHelpers;
    using Belrelix.Models.Notification;
    using Belrelix.Utility;

    /// <summary>
    /// The paged notification list: title, message and age of each alert, unread ones on a shaded
    /// row, plus a loading footer.
    /// </summary>
    public class AdapterNotifications : PagedAdapter<NotificationsData>
    {
        #region Variables
        readonly Context context;
        OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion Variables

        public AdapterNotifications(Context _context)
        {
            context = _context;
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_notification, parent, false));
            vh.linNotification.Click += (sender, e) => listener?.onItemClick(vh.linNotification, items[vh.LayoutPosition], vh.LayoutPosition);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is ViewHolder vh)
            {
                var item = items[position];
                vh.tvNotificationTitle.Text = item.Title;
                vh.tvNotificationMessage.Text = item.Message;
                vh.tvNotificationTime.Text = item.CreatedDate.HasValue ? DateTimeFormater.TimeAgo(item.CreatedDate.Value) : string.Empty;
                vh.linNotification.SetBackgroundColor(CustomColor.GetColor(context, item.Read ? Resource.Color.white : Resource.Color.very_light_gray));
            }
        }
        #endregion Override Methods

        public interface OnItemClickListener
        {
            void onItemClick(View v, NotificationsData item, int position);
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linNotification;
            public TextView tvNotificationTitle, tvNotificationMessage, tvNotificationTime;

            public ViewHolder(View itemView) : base(itemView)
            {
                linNotification = itemView.FindViewById<LinearLayout>(Resource.Id.linNotification);
                tvNotificationTitle = itemView.FindViewById<TextView>(Resource.Id.tvNotificationTitle);
                tvNotificationMessage = itemView.FindViewById<TextView>(Resource.Id.tvNotificationMessage);
                tvNotificationTime = itemView.FindViewById<TextView>(Resource.Id.tvNotificationTime);
            }
        }
    }
}
