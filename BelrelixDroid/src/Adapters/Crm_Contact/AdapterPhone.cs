using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Belrelix.Helpers;
using Belrelix.Models;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// A contact's phone numbers with their types, for picking the one to text.
    /// </summary>
    public class AdapterPhone : RecyclerView.Adapter
    {
        List<Phone> lstPhone;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, Phone item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterPhone(Context _context, List<Phone> _lstPhone)
        {
            lstPhone = _lstPhone;
        }

        public override int ItemCount => lstPhone.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var vh = new AdapterLookups.ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_select_item, parent, false));
            vh.linSelectItem.Click += delegate { listener?.OnItemClick(vh.linSelectItem, lstPhone[vh.AdapterPosition]); };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as AdapterLookups.ViewHolder;
            vh.tvSelectItem.Text = StringFormatters.GetPhone(lstPhone[position]);
            AdapterContacts.SetText(vh.tvSelectItemType, lstPhone[position].Type);
            vh.ivSelected.Visibility = ViewStates.Gone;
        }
    }
}
