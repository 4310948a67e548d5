using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Droid.Utility;
using Belrelix.Entities;
using Belrelix.Models.Jobs;
using Belrelix.Services;
using Belrelix.Utility;

namespace Belrelix.Droid.Adapters.Jobs
{
    /// <summary>
    /// The job list rows, with a trailing loading row while more pages remain. Like, archive or
    /// restore and delete run from the row's own icons.
    /// </summary>
    public class AdapterJobs : PagedAdapter<JobList>
    {
        #region Variables
        static Activity context;
        JobService _jobService = JobService.Instance;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void onItemClick(View v, JobList item, int position);
        }

        public void setItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }
        #endregion

        public AdapterJobs(Activity _context)
        {
            context = _context;
        }

        #region Override Methods
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            var vh = new ViewHolder(inflater.Inflate(Resource.Layout.row_job_list, parent, false));
            vh.linJobItem.Click += (s, e) => listener?.onItemClick(vh.linJobItem, items[vh.AdapterPosition], vh.AdapterPosition);
            vh.ivJobLike.Click += (s, e) => LikeOnClick(items[vh.AdapterPosition]);
            vh.ivJobArchive.Click += (s, e) => ArchiveOnClick(items[vh.AdapterPosition]);
            vh.ivJobDelete.Click += (s, e) => DeleteOnClick(items[vh.AdapterPosition]);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh)) return;
            var item = items[position];
            vh.tvJobName.Text = item.Name;
            vh.tvJobLocation.Text = string.Join(Constants.BulletPoint, new[] { item.DepartmentName, item.Location }.Where(t => !string.IsNullOrEmpty(t)));
            vh.tvJobCandidates.Text = (item.CandidateCount ?? 0) + " candidates";
            vh.tvJobArchived.Visibility = item.Archived ? ViewStates.Visible : ViewStates.Gone;
            FontIcons.SetIconForImageView(context, vh.ivJobLike, item.IsLike ? Resource.String.belrelix_favoriteIconFill : Resource.String.belrelix_favoriteIcon, Resource.Color.candidate_star, BelrelixEntity.IconSizes.ICON_20);
            FontIcons.SetIconForImageView(context, vh.ivJobArchive, item.Archived ? Resource.String.iconic_restore : Resource.String.iconic_archive, Resource.Color.font_gray, BelrelixEntity.IconSizes.ICON_20);
            FontIcons.SetIconForImageView(context, vh.ivJobDelete, Resource.String.icon_trash, Resource.Color.font_gray, BelrelixEntity.IconSizes.ICON_20);
        }
        #endregion

        #region Row actions
        void LikeOnClick(JobList item)
        {
            string type = item.IsLike ? BelrelixEntity.BelrelixActions.UNFAVOURITE : BelrelixEntity.BelrelixActions.FAVOURITE;
            RunService(async () =>
            {
                bool result = await _jobService.Like_UnlikeJob(item.Id, type);
                context.RunOnUiThread(() =>
                {
                    if (!result) return;
                    item.IsLike = !item.IsLike;
                    NotifyItemChanged(items.IndexOf(item));
                });
            });
        }

        void ArchiveOnClick(JobList item)
        {
            if (!PermissionServiceJob.CanArchiveRestore(item.Id))
            {
                DialogUserRights.DialogPermissionCustomAlert(context, context.GetString(Resource.String.permission));
                return;
            }
            string type = item.Archived ? BelrelixEntity.BelrelixActions.RESTORE : BelrelixEntity.BelrelixActions.ARCHIVE;
            ConfirmDialog("Are you sure you want to " + type + " this job?", context.GetString(item.Archived ? Resource.String.text_restore : Resource.String.text_archive), () => RunService(async () =>
            {
                var result = await _jobService.Archive_RestoreJob(item.Id, type);
                context.RunOnUiThread(() =>
                {
                    if (result == null || !result.Success) return;
                    item.Archived = !item.Archived;
                    NotifyItemChanged(items.IndexOf(item));
                    MyToast.CustomToastShort(context, result.Message, Resource.Drawable.ic_tick_mark);
                });
            }));
        }

        void DeleteOnClick(JobList item)
        {
            if (!PermissionServiceJob.CanDelete(item.Id))
            {
                DialogUserRights.DialogPermissionCustomAlert(context, context.GetString(Resource.String.permission));
                return;
            }
            ConfirmDialog("Are you sure you want to delete this job?", context.GetString(Resource.String.text_delete), () => RunService(async () =>
            {
                var result = await _jobService.DeleteJob(item.Id);
                context.RunOnUiThread(() =>
                {
                    if (result == null || !result.Success) return;
                    int position = items.IndexOf(item);
                    items.RemoveAt(position);
                    NotifyItemRemoved(position);
                    MyToast.CustomToastShort(context, result.Message, Resource.Drawable.ic_tick_mark);
                });
            }));
        }

        void ConfirmDialog(string message, string positiveBtnText, Action onConfirm)
        {
            var alertDiag = new Android.Support.V7.App.AlertDialog.Builder(context, Resource.Style.AlertDialogStyle);
            alertDiag.SetMessage(message);
            alertDiag.SetPositiveButton(positiveBtnText, (s, args) => onConfirm());
            alertDiag.SetNegativeButton(context.GetString(Resource.String.btnCancel), (s, args) => { });
            alertDiag.Create().Show();
        }

        void RunService(Func<Task> call)
        {
            if (!Connectivity.IsHostReachable())
            {
                MyToast.ToastShort(context, Constants.CONNECTION_MESG);
                return;
            }
            Task.Run(async () =>
            {
                try
                {
                    await call();
                }
                catch (Exception ex)
                {
                    context.RunOnUiThread(() =>
                    {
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
        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linJobItem;
            public TextView tvJobName, tvJobLocation, tvJobCandidates, tvJobArchived;
            public ImageView ivJobLike, ivJobArchive, ivJobDelete;

            public ViewHolder(View itemView) : base(itemView)
            {
                linJobItem = itemView.FindViewById<LinearLayout>(Resource.Id.linJobItem);
                tvJobName = itemView.FindViewById<TextView>(Resource.Id.tvJobName);
                tvJobLocation = itemView.FindViewById<TextView>(Resource.Id.tvJobLocation);
                tvJobCandidates = itemView.FindViewById<TextView>(Resource.Id.tvJobCandidates);
                tvJobArchived = itemView.FindViewById<TextView>(Resource.Id.tvJobArchived);
                ivJobLike = itemView.FindViewById<ImageView>(Resource.Id.ivJobLike);
                ivJobArchive = itemView.FindViewById<ImageView>(Resource.Id.ivJobArchive);
                ivJobDelete = itemView.FindViewById<ImageView>(Resource.Id.ivJobDelete);
            }
        }
        #endregion
    }
}
