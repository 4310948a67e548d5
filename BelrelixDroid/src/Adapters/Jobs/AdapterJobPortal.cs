using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.Activities.Jobs;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Fragments.Jobs;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Jobs;
using Belrelix.Models.Lookups;
using Belrelix.Services;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Jobs
{
    /// <summary>
    /// The job boards: header rows (layoutType 1) and one row per board whose switch publishes or
    /// unpublishes the job on that board alone. Paid and inactive boards cannot be switched here.
    /// </summary>
    public class AdapterJobPortal : RecyclerView.Adapter
    {
        #region Variables
        Context context;
        int jobId;
        List<JobPortalListVM> lstPortals;
        JobService _jobService = JobService.Instance;
        #endregion

        public AdapterJobPortal(Context _context, int _jobId, List<JobPortalListVM> allPortals, List<Publish> published)
        {
            context = _context;
            jobId = _jobId;
            lstPortals = allPortals;
            foreach (var portal in lstPortals.Where(p => p.layoutType == Constants.TYPE_ITEM))
                portal.isSelected = published?.Any(p => p.JobPortalId == portal.PortalId && p.Status == 1) == true;
        }

        #region Publish all / unpublish all
        /// <summary>
        /// The board rows the bulk buttons act on.
        /// </summary>
        public List<JobPortalListVM> GetSelectedItems() => lstPortals.Where(p => p.layoutType == Constants.TYPE_ITEM).ToList();

        public void publishAllButtonClicked()
        {
            foreach (var portal in lstPortals.Where(p => p.layoutType == Constants.TYPE_ITEM && p.Type != "paid" && p.IsActive))
                portal.isSelected = true;
        }

        public void unpublishAllButtonClicked()
        {
            foreach (var portal in lstPortals.Where(p => p.layoutType == Constants.TYPE_ITEM))
                portal.isSelected = false;
        }
        #endregion

        #region Override Methods
        public override int ItemCount => lstPortals.Count;

        public override int GetItemViewType(int position) => lstPortals[position].layoutType;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == Constants.TYPE_HEADER)
                return new ViewHolderHeader(inflater.Inflate(Resource.Layout.profile_header_layout, parent, false));
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_job_portal, parent, false));
            vh.swPortal.Click += (s, e) => PortalOnClick(vh.swPortal, lstPortals[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = lstPortals[position];
            if (holder is ViewHolderHeader vhHeader)
            {
                vhHeader.tvProfileTitle.Text = item.Title;
                return;
            }
            var vh = holder as ViewHolder;
            vh.tvPortalName.Text = item.Title ?? item.PortalName;
            vh.swPortal.Checked = item.isSelected;
            vh.swPortal.Enabled = item.Type != "paid" && item.IsActive;
        }
        #endregion

        #region Publish / unpublish one board
        void PortalOnClick(Switch swPortal, JobPortalListVM item)
        {
            bool publish = swPortal.Checked;
            if (!PermissionServiceJob.CanPublishUnpublish(jobId))
            {
                swPortal.Checked = !publish;
                DialogUserRights.DialogPermissionCustomAlert(context, context.GetString(Resource.String.permission));
                return;
            }
            if (!Connectivity.IsHostReachable())
            {
                swPortal.Checked = !publish;
                MyToast.ToastShort(context, Constants.CONNECTION_MESG);
                return;
            }
            var activity = (Activity)context;
            Task.Run(async () =>
            {
                try
                {
                    await _jobService.Publish_UnpublishPortal(jobId, publish ? BelrelixEntity.JobPublish.PUBLISH : BelrelixEntity.JobPublish.UNPUBLISH, item.PortalId);
                    activity.RunOnUiThread(() =>
                    {
                        item.isSelected = publish;
                        JobsFragment.reloadJobList = true;
                        if (publish)
                            JobPublishActivity.jobsPublishUnpublishOnPortals = 1;
                        MyToast.CustomToastShort(context, (publish ? "Job published on " : "Job unpublished from ") + (item.Title ?? item.PortalName), Resource.Drawable.ic_tick_mark);
                    });
                }
                catch (Exception ex)
                {
                    activity.RunOnUiThread(() =>
                    {
                        NotifyItemChanged(lstPortals.IndexOf(item));
                        if (ex.Message.Equals(Constants.STATUS_CODE_429))
                        {
                            UserLogout.Logout(context);
                        }
                        else
                        {
                            MyToast.ToastShort(context, Constants.TIMEOUT_ERROR);
                        }
                    });
                }
            });
        }
        #endregion

        #region ViewHolders
        public class ViewHolderHeader : RecyclerView.ViewHolder
        {
            public TextView tvProfileTitle;

            public ViewHolderHeader(View itemView) : base(itemView)
            {
                tvProfileTitle = itemView.FindViewById<TextView>(Resource.Id.tvProfileTitle);
            }
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvPortalName;
            public Switch swPortal;

            public ViewHolder(View itemView) : base(itemView)
            {
                tvPortalName = itemView.FindViewById<TextView>(Resource.Id.tvPortalName);
                swPortal = itemView.FindViewById<Switch>(Resource.Id.swPortal);
            }
        }
        #endregion
    }
}
