using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Common;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// A pick list of lookups (assignees, alert times, filter categories); checked items show a
    /// tick.
    /// </summary>
    public class AdapterLookups : RecyclerView.Adapter
    {
        Context context;
        List<LookupVM> lstLookups;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, LookupVM item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterLookups(Context _context, List<LookupVM> _lstLookups)
        {
            context = _context;
            lstLookups = _lstLookups;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linSelectItem;
            public TextView tvSelectItem, tvSelectItemType;
            public ImageView ivSelected;

            public ViewHolder(View itemView) : base(itemView)
            {
                linSelectItem = itemView.FindViewById<LinearLayout>(Resource.Id.linSelectItem);
                tvSelectItem = itemView.FindViewById<TextView>(Resource.Id.tvSelectItem);
                tvSelectItemType = itemView.FindViewById<TextView>(Resource.Id.tvSelectItemType);
                ivSelected = itemView.FindViewById<ImageView>(Resource.Id.ivSelected);
            }
        }

        public override int ItemCount => lstLookups.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var vh = new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_select_item, parent, false));
            FontIcons.SetIconForImageView(context, vh.ivSelected, Resource.String.check_circle, Resource.Color.colorAccent, IconSizes.ICON_20);
            vh.linSelectItem.Click += delegate { listener?.OnItemClick(vh.linSelectItem, lstLookups[vh.AdapterPosition]); };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            vh.tvSelectItem.Text = lstLookups[position].Text;
            vh.tvSelectItemType.Visibility = ViewStates.Gone;
            vh.ivSelected.Visibility = lstLookups[position].isChecked ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
