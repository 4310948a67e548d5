using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Models.Common;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// When a scheduled email/SMS goes out. The "specific" option opens the date and time pickers
    /// instead of returning; the picked value comes back through ACTION_DATE_TIME_RECEIVER.
    /// </summary>
    public class AdapterScheduleOptions : RecyclerView.Adapter
    {
        List<LookupVM> lstOptions;
        Context context;

        #region Item Click Interface
        public interface OnItemClickListener
        {
            void onItemClick(View v, LookupVM item);
        }

        private OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterScheduleOptions(Context _context, List<LookupVM> _lstOptions)
        {
            context = _context;
            lstOptions = _lstOptions;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_select_option, parent, false);
            return new AdapterRejectReasons.ViewHolder(itemView);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as AdapterRejectReasons.ViewHolder;
            vh.tvOptionName.Text = lstOptions[position].Text;
            vh.ivOptionSelected.Visibility = ViewStates.Gone;
            if (!vh.linOption.HasOnClickListeners)
            {
                vh.linOption.Click += (s, e) =>
                {
                    var item = lstOptions[vh.AdapterPosition];
                    if (item.Text != null && item.Text.ToLower().Contains("specific"))
                        Date_PickerDialog.DialogDateTimePicker(context, vh.tvOptionName);
                    else
                        listener?.onItemClick(vh.linOption, item);
                };
            }
        }

        public override int ItemCount => lstOptions?.Count ?? 0;
    }
}
