using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Jobs;

namespace Belrelix.Droid.Adapters.Jobs
{
    /// <summary>
    /// The sections of the job info screen: header rows (viewType 1) and item rows whose itemType
    /// is 6 for managers, 5 for attributes, 10 for review criteria and 4 for attachments.
    /// Attachments and file attributes report their clicks.
    /// </summary>
    public class AdapterJobInfo : RecyclerView.Adapter
    {
        #region Variables
        Context context;
        List<JobInfo> lstJobInfo;
        OnItemClickListener listener;

        public enum ClickTypes { JobAttachments, Resume }

        public interface OnItemClickListener
        {
            void OnItemClick(View v, JobInfo item, int position, int clickType);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterJobInfo(Context _context, List<JobInfo> _lstJobInfo)
        {
            context = _context;
            lstJobInfo = _lstJobInfo;
        }

        #region Override Methods
        public override int ItemCount => lstJobInfo.Count;

        public override int GetItemViewType(int position) => lstJobInfo[position].viewType;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == Constants.TYPE_HEADER)
                return new ViewHolderHeader(inflater.Inflate(Resource.Layout.profile_header_layout, parent, false));
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.profile_header_layout_item, parent, false));
            vh.linProfileItem.Click += (s, e) =>
            {
                var item = lstJobInfo[vh.AdapterPosition];
                if (item.itemType == Constants.TYPE_ATTACHMENTS)
                    listener?.OnItemClick(vh.linProfileItem, item, vh.AdapterPosition, (int)ClickTypes.JobAttachments);
                else if (item.itemType == Constants.TYPE_ATTRIBUTES && item.FileAttribute != null)
                    listener?.OnItemClick(vh.linProfileItem, item, vh.AdapterPosition, (int)ClickTypes.Resume);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = lstJobInfo[position];
            if (holder is ViewHolderHeader vhHeader)
            {
                vhHeader.tvProfileTitle.Text = item.Name;
                vhHeader.viewDivider.Visibility = position == 0 ? ViewStates.Gone : ViewStates.Visible;
                return;
            }
            var vh = holder as ViewHolder;
            vh.tvNameHeader.Visibility = ViewStates.Gone;
            vh.ivIcon.Visibility = ViewStates.Visible;
            switch (item.itemType)
            {
                case Constants.TYPE_JOB_MANAGERS:
                    vh.tvName.Text = item.FullName;
                    FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.fa_user, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_20);
                    break;
                case Constants.TYPE_ATTRIBUTES:
                    vh.tvNameHeader.Visibility = ViewStates.Visible;
                    vh.tvNameHeader.Text = item.FieldName;
                    vh.tvName.Text = item.FileAttribute != null ? item.FileAttribute.Name : item.Value;
                    if (item.FileAttribute != null)
                        FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.icon_attachment_doc, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_20);
                    else
                        vh.ivIcon.Visibility = ViewStates.Gone;
                    break;
                case Constants.TYPE_ATTACHMENTS:
                    vh.tvName.Text = item.Name;
                    FontIcons.SetIconForImageView(context, vh.ivIcon, Resource.String.icon_attachment, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_20);
                    break;
                default:
                    vh.tvName.Text = item.Name;
                    vh.ivIcon.Visibility = ViewStates.Gone;
                    break;
            }
        }
        #endregion

        #region ViewHolders
        public class ViewHolderHeader : RecyclerView.ViewHolder
        {
            public View viewDivider;
            public TextView tvProfileTitle;

            public ViewHolderHeader(View itemView) : base(itemView)
            {
                viewDivider = itemView.FindViewById<View>(Resource.Id.viewDivider);
                tvProfileTitle = itemView.FindViewById<TextView>(Resource.Id.tvProfileTitle);
            }
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linProfileItem;
            public ImageView ivIcon;
            public TextView tvNameHeader, tvName;

            public ViewHolder(View itemView) : base(itemView)
            {
                linProfileItem = itemView.FindViewById<LinearLayout>(Resource.Id.linProfileItem);
                ivIcon = itemView.FindViewById<ImageView>(Resource.Id.ivIcon);
                tvNameHeader = itemView.FindViewById<TextView>(Resource.Id.tvNameHeader);
                tvName = itemView.FindViewById<TextView>(Resource.Id.tvName);
            }
        }
        #endregion
    }
}
