using System.Collections.Generic;
using System.Linq;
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
    /// The contact profile rows built by DataHelper.GetCrmProfileList: section headers (ViewType 1,
    /// or the attachments header) and item rows. Only file rows (attribute uploads and documents)
    /// report their click.
    /// </summary>
    public class AdapterProfile : RecyclerView.Adapter
    {
        const int VIEW_TYPE_HEADER = 1;
        Context context;
        List<CrmProfile> lstProfile;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, CrmProfile item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterProfile(Context _context, List<CrmProfile> _lstProfile)
        {
            context = _context;
            lstProfile = _lstProfile;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public ImageView ivHeaderIcon;
            public TextView tvHeaderTitle, tvProfileRowTitle, tvProfileRowSubTitle;
            public LinearLayout linProfileRow;

            public ViewHolder(View itemView) : base(itemView)
            {
                ivHeaderIcon = itemView.FindViewById<ImageView>(Resource.Id.ivHeaderIcon);
                tvHeaderTitle = itemView.FindViewById<TextView>(Resource.Id.tvHeaderTitle);
                linProfileRow = itemView.FindViewById<LinearLayout>(Resource.Id.linProfileRow);
                tvProfileRowTitle = itemView.FindViewById<TextView>(Resource.Id.tvProfileRowTitle);
                tvProfileRowSubTitle = itemView.FindViewById<TextView>(Resource.Id.tvProfileRowSubTitle);
            }
        }

        public override int ItemCount => lstProfile.Count;

        public override int GetItemViewType(int position) => lstProfile[position].ViewType == VIEW_TYPE_HEADER || lstProfile[position].AttributeType == Constants.Header ? VIEW_TYPE_HEADER : 2;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(viewType == VIEW_TYPE_HEADER ? Resource.Layout.row_crm_profile_header : Resource.Layout.row_crm_profile_item, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            var item = lstProfile[position];
            if (vh.linProfileRow == null)
            {
                vh.tvHeaderTitle.Text = item.Title;
                if (item.ItemType == (int)CrmProfileType.Attachment)
                    FontIcons.SetIconForImageView(context, vh.ivHeaderIcon, Resource.String.belrelix_attachment, Resource.Color.colorTitle, IconSizes.ICON_24);
                else
                    DataHelper.SetCrmProfileIcon(context, vh.ivHeaderIcon, item.ItemType);
                return;
            }

            FontIcons.SetNoDrawableIcon(context, vh.tvProfileRowTitle);
            FontIcons.SetNoDrawableIcon(context, vh.tvProfileRowSubTitle);
            switch (item.ItemType)
            {
                case (int)CrmProfileType.Tags:
                    vh.tvProfileRowTitle.Text = string.Join(", ", item.Tags.Select(t => t.Name));
                    FontIcons.SetDrawableLeftIcon(context, vh.tvProfileRowTitle, Resource.String.fa_tag, Resource.Color.colorTitle, IconSizes.ICON_16);
                    AdapterContacts.SetText(vh.tvProfileRowSubTitle, null);
                    break;
                case (int)CrmProfileType.Attributes:
                    vh.tvProfileRowTitle.Text = item.Title;
                    AdapterContacts.SetText(vh.tvProfileRowSubTitle, item.SubTitle);
                    if (item.AttributeType == Constants.FileUpload)
                        FileHelper.ExtensionIcon(context, item.SubTitle, vh.tvProfileRowSubTitle);
                    break;
                case (int)CrmProfileType.Attachment:
                    vh.tvProfileRowTitle.Text = item.Title;
                    FileHelper.ExtensionIcon(context, item.Title, vh.tvProfileRowTitle);
                    AdapterContacts.SetText(vh.tvProfileRowSubTitle, null);
                    break;
                default:
                    vh.tvProfileRowTitle.Text = item.Title;
                    AdapterContacts.SetText(vh.tvProfileRowSubTitle, item.Type);
                    break;
            }

            if (!vh.linProfileRow.HasOnClickListeners)
                vh.linProfileRow.Click += delegate
                {
                    var row = lstProfile[vh.AdapterPosition];
                    if (row.AttributeType == Constants.FileUpload)
                        listener?.OnItemClick(vh.linProfileRow, row);
                };
        }
    }
}
