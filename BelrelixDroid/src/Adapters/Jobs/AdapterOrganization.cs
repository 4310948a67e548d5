using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Belrelix.Models.Jobs;

namespace Belrelix.Droid.Adapters.Jobs
{
    /// <summary>
    /// The CRM organisations offered when creating a job; the one already picked is ticked.
    /// </summary>
    public class AdapterOrganization : RecyclerView.Adapter
    {
        #region Variables
        string selectedOrganizationId;
        List<OrganizationList> lstOrganization;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, OrganizationList item);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterOrganization(Context _context, List<OrganizationList> _lstOrganization, string _selectedOrganizationId)
        {
            lstOrganization = _lstOrganization;
            selectedOrganizationId = _selectedOrganizationId;
        }

        #region Override Methods
        public override int ItemCount => lstOrganization.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var vh = new AdapterOrg.ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_organization, parent, false));
            vh.linOrganization.Click += (s, e) => listener?.onItemClick(vh.linOrganization, lstOrganization[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as AdapterOrg.ViewHolder;
            var item = lstOrganization[position];
            vh.tvOrganizationName.Text = item.Name;
            vh.Select(item.Id == selectedOrganizationId);
        }
        #endregion
    }
}
