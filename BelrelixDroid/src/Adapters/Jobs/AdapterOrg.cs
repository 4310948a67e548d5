using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Aggregates;

namespace Belrelix.Droid.Adapters.Jobs
{
    /// <summary>
    /// The organisation buckets of the job filter (Name holds the company id, DisplayName its
    /// name), with a trailing loading row while more buckets remain.
    /// </summary>
    public class AdapterOrg : PagedAdapter<Bucket>
    {
        #region Variables
        string selectedOrganizationId;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, Bucket item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterOrg(Context _context, string _selectedOrganizationId)
        {
            selectedOrganizationId = _selectedOrganizationId;
        }

        #region Paging
        public void Add(Bucket bucket)
        {
            items.Add(bucket);
            NotifyItemInserted(items.Count - 1);
        }
        #endregion

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_organization, parent, false));
            vh.linOrganization.Click += (s, e) => listener?.onItemClick(vh.linOrganization, items[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            var item = items[position];
            vh.tvOrganizationName.Text = (string.IsNullOrEmpty(item.DisplayName) ? item.Name : item.DisplayName) + " (" + item.Count + ")";
            vh.Select(item.Name == selectedOrganizationId);
        }
        #endregion

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linOrganization;
            public TextView tvOrganizationName;
            public ImageView ivSelected;

            public ViewHolder(View itemView) : base(itemView)
            {
                linOrganization = itemView.FindViewById<LinearLayout>(Resource.Id.linOrganization);
                tvOrganizationName = itemView.FindViewById<TextView>(Resource.Id.tvOrganizationName);
                ivSelected = itemView.FindViewById<ImageView>(Resource.Id.ivSelected);
                FontIcons.SetIconForImageView(itemView.Context, ivSelected, Resource.String.iconic_check_bold, Resource.Color.colorBrandJobs, BelrelixEntity.IconSizes.ICON_20);
            }

            public void Select(bool selected)
            {
                ivSelected.Visibility = selected ? ViewStates.Visible : ViewStates.Invisible;
            }
        }
    }
}
