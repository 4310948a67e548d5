using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Lookups;

namespace Belrelix.Droid.Adapters.Candidates
{
    /// <summary>
    /// Reject (or on-hold / withdrawn) reasons, one row each; the reason chosen earlier carries a tick.
    /// </summary>
    public class AdapterRejectReasons : RecyclerView.Adapter
    {
        List<CandidateReasons> lstReasons;
        int selectedReasonId;

        #region Item Click Interface
        public interface OnItemClickListener
        {
            void onItemClick(View v, CandidateReasons item);
        }

        private OnItemClickListener listener;

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterRejectReasons(Context _context, List<CandidateReasons> _lstReasons, int _selectedReasonId)
        {
            lstReasons = _lstReasons;
            selectedReasonId = _selectedReasonId;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_select_option, parent, false);
            return new ViewHolder(itemView);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ViewHolder;
            var item = lstReasons[position];
            vh.tvOptionName.Text = item.Reason;
            vh.ivOptionSelected.Visibility = item.Id == selectedReasonId ? ViewStates.Visible : ViewStates.Gone;
            if (!vh.linOption.HasOnClickListeners)
            {
                vh.linOption.Click += (s, e) => listener?.onItemClick(vh.linOption, lstReasons[vh.AdapterPosition]);
            }
        }

        public override int ItemCount => lstReasons?.Count ?? 0;

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linOption;
            public TextView tvOptionName;
            public ImageView ivOptionSelected;

            public ViewHolder(View itemView) : base(itemView)
            {
                linOption = itemView.FindViewById<LinearLayout>(Resource.Id.linOption);
                tvOptionName = itemView.FindViewById<TextView>(Resource.Id.tvOptionName);
                ivOptionSelected = itemView.FindViewById<ImageView>(Resource.Id.ivOptionSelected);
                FontIcons.SetIconForImageView(itemView.Context, ivOptionSelected, Resource.String.iconic_check_bold, Resource.Color.interact_blue, BelrelixEntity.IconSizes.ICON_16);
            }
        }
    }
}
