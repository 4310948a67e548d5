using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Entities;
using Belrelix.Models.Candidate;
using Belrelix.Models.Common;
using IconSizes = Belrelix.Entities.BelrelixEntity.IconSizes;

namespace Belrelix.Droid.Adapters.Candidates
{
    public partial class AdapterActivity : RecyclerView.Adapter
    {
        /// <summary>
        /// The holder being bound; OnBindViewHolder sets the one its entry type uses.
        /// </summary>
        ViewHolderActivityType vh;
        ViewHolderActivityTypeMail vhMail;
        ViewHolderActivityTypeReview vhReview;
        ViewHolderActivityTypeSMS vhSMS;
        ViewHolderActivityTypeQs vQS;
        ViewHolderActivityTypeVideoQs vhVQS;

        #region Paging
        public override int ItemCount => lstActivityList.Count;

        /// <summary>
        /// The entry's activity type is its view type; the loading row is an empty ActivityFeed,
        /// whose type is Loader (100).
        /// </summary>
        public override int GetItemViewType(int position) => (int)lstActivityList[position].ActivityType;

        public void addAll(List<ActivityFeed> activities)
        {
            lstActivityList.AddRange(activities);
            NotifyDataSetChanged();
        }

        public void ClearAll()
        {
            isLoading = false;
            lstActivityList.Clear();
            NotifyDataSetChanged();
        }

        public void RemoveItem(int position)
        {
            lstActivityList.RemoveAt(position);
            NotifyItemRemoved(position);
        }

        public void addLoadingFooter()
        {
            isLoading = true;
            lstActivityList.Add(new ActivityFeed());
            NotifyItemInserted(lstActivityList.Count - 1);
        }

        public void removeLoadingFooter()
        {
            if (!isLoading) return;
            isLoading = false;
            int position = lstActivityList.Count - 1;
            if (position >= 0 && lstActivityList[position].ActivityType == ActivityFeedEnum.ActivityType.Loader)
            {
                lstActivityList.RemoveAt(position);
                NotifyItemRemoved(position);
            }
        }
        #endregion

        #region Row events
        /// <summary>
        /// Finds the row a clicked view belongs to (the list's child that holds it) and the
        /// row's position in the list.
        /// </summary>
        bool Row(object sender, out View row, out int position)
        {
            row = (View)sender;
            while (row.Parent is View parent && !(parent is RecyclerView))
                row = parent;
            position = (row.Parent as RecyclerView)?.GetChildAdapterPosition(row) ?? RecyclerView.NoPosition;
            return position >= 0 && position < lstActivityList.Count;
        }

        /// <summary>
        /// Opens what the entry is about: the interview, or the job.
        /// </summary>
        void Vh_linActivityType_Click(object sender, EventArgs e)
        {
            if (Row(sender, out _, out int position))
                listener?.onItemDisplayClick((View)sender, lstActivityList[position], position);
        }

        void Vh_linActivityJobName_Click(object sender, EventArgs e) => Vh_linActivityType_Click(sender, e);

        /// <summary>
        /// A long press on the user's own comment or review offers edit and delete; the listener
        /// tells them apart by the id of the view passed (llDelete, llDelete_Review).
        /// </summary>
        void EditDeleteClick(object sender, int actionViewId)
        {
            if (Row(sender, out View row, out int position))
                listener?.onItemClick(row.FindViewById(actionViewId), lstActivityList[position], position);
        }

        void Vh_linActivityType_RestrictedClick(object sender, View.LongClickEventArgs e) => EditDeleteClick(sender, Resource.Id.llDelete);

        void Vh_linATContent_RestrictedClick(object sender, View.LongClickEventArgs e) => EditDeleteClick(sender, Resource.Id.llDelete);

        void Vh_linATReview_RestrictedClick(object sender, View.LongClickEventArgs e) => EditDeleteClick(sender, Resource.Id.llDelete_Review);

        /// <summary>
        /// A long press on a scheduled e-mail, SMS, questionnaire or video screening offers to send
        /// it now or delete it.
        /// </summary>
        void PendingActionClick(object sender, int activityType)
        {
            if (Row(sender, out _, out int position))
                listener?.pendingActionClick(lstActivityList[position], position, activityType);
        }

        void Vh_llTypeMail_LongClick(object sender, View.LongClickEventArgs e) => PendingActionClick(sender, (int)ConstantValues.CandidateActivityType.Email);

        void Vh_linSms_LongClick(object sender, View.LongClickEventArgs e) => PendingActionClick(sender, (int)ConstantValues.CandidateActivityType.Sms);

        void Vh_linQs_LongClick(object sender, View.LongClickEventArgs e) => PendingActionClick(sender, (int)ConstantValues.CandidateActivityType.QuestionnaireSent);

        void Vh_linVQs_LongClick(object sender, View.LongClickEventArgs e) => PendingActionClick(sender, (int)ConstantValues.CandidateActivityType.QuestionnaireResponse);

        /// <summary>
        /// Shows or hides a review's score breakdown.
        /// </summary>
        void Vh_linActivityReviewType_Click(object sender, EventArgs e)
        {
            var row = (View)sender;
            if (row.FindViewById(Resource.Id.ivReviewExpand).Visibility != ViewStates.Visible) return;
            var rvScores = row.FindViewById(Resource.Id.rvScores);
            rvScores.Visibility = rvScores.Visibility == ViewStates.Visible ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Touching a review's stars shows its exact average for two seconds.
        /// </summary>
        void Vh_rbSCTotalScore_Touch(object sender, View.TouchEventArgs e)
        {
            Row(sender, out View row, out _);
            var tvAvgRatingScore = row.FindViewById(Resource.Id.tvAvgRatingScore);
            tvAvgRatingScore.Visibility = ViewStates.Visible;
            tvAvgRatingScore.PostDelayed(() => tvAvgRatingScore.Visibility = ViewStates.Gone, 2000);
        }

        /// <summary>
        /// Expands an e-mail: its body and its attachments, each of which opens in the browser.
        /// </summary>
        void Vh_linActivityTypeMail_Click(object sender, EventArgs e)
        {
            if (!Row(sender, out View row, out int position)) return;
            dynamic mail = lstActivityList[position].Target;
            row.FindViewById<WebView>(Resource.Id.wvATBodyMail).LoadData((string)mail.Body ?? string.Empty, "text/html", null);
            lstAttachment = mail.Attachments?.ToObject<List<FileAttribute>>() ?? new List<FileAttribute>();
            var linAttachment = row.FindViewById<LinearLayout>(Resource.Id.linAttachment);
            linAttachment.RemoveAllViews();
            foreach (var file in lstAttachment)
            {
                var item = AppHelper.BuildLayoutItem(context, file.Name);
                item.Click += (s, a) => FileHelper.OpenUrlInBrowser(context, file.Name, file.Id.Value);
                linAttachment.AddView(item);
            }
            ShowMail(row, true, lstAttachment.Count > 0);
        }

        void Vh_ivCollapse_Click(object sender, EventArgs e)
        {
            Row(sender, out View row, out _);
            ShowMail(row, false, false);
        }

        static void ShowMail(View row, bool expanded, bool attachments)
        {
            row.FindViewById(Resource.Id.linMail).Visibility = expanded ? ViewStates.Visible : ViewStates.Gone;
            row.FindViewById(Resource.Id.linAttachment).Visibility = attachments ? ViewStates.Visible : ViewStates.Gone;
            row.FindViewById(Resource.Id.ivExpand).Visibility = expanded ? ViewStates.Gone : ViewStates.Visible;
            row.FindViewById(Resource.Id.ivCollapse).Visibility = expanded ? ViewStates.Visible : ViewStates.Gone;
        }
        #endregion

        #region ViewHolders
        /// <summary>
        /// Row holder shared by most entry types; its icon follows the type, and the types whose
        /// icon depends on the verb set it again when bound.
        /// </summary>
        public class ViewHolderActivityType : RecyclerView.ViewHolder
        {
            public ImageView ivATIcon;
            public TextView tvATTitle, tvATContent, tvATTime, tvATJobName, tvActScheduled, tvActStatus;
            public LinearLayout linActivityType;
            public WebView wvATContent;

            public ViewHolderActivityType(View itemView, int actType) : base(itemView)
            {
                ivATIcon = itemView.FindViewById<ImageView>(Resource.Id.ivATIcon);
                tvATTitle = itemView.FindViewById<TextView>(Resource.Id.tvATTitle);
                tvATContent = itemView.FindViewById<TextView>(Resource.Id.tvATContent);
                tvATTime = itemView.FindViewById<TextView>(Resource.Id.tvATTime);
                tvATJobName = itemView.FindViewById<TextView>(Resource.Id.tvATJobName);
                wvATContent = itemView.FindViewById<WebView>(Resource.Id.wvATContent);
                linActivityType = itemView.FindViewById<LinearLayout>(Resource.Id.linActivityType);
                tvActScheduled = itemView.FindViewById<TextView>(Resource.Id.tvActScheduled);
                tvActStatus = itemView.FindViewById<TextView>(Resource.Id.tvActStatus);
                int icon = actType switch
                {
                    Constants.ACTIVITY_VIEW_INTERVIEW => Resource.String.icon_interview,
                    Constants.ACTIVITY_VIEW_NOTE => Resource.String.belrelix_commented,
                    Constants.ACTIVITY_VIEW_STATUS => Resource.String.stage,
                    Constants.ACTIVITY_VIEW_TODO => Resource.String.belrelix_ic_task,
                    Constants.ACTIVITY_VIEW_REGISTERED => Resource.String.iconic_check_bold,
                    Constants.ACTIVITY_VIEW_INTERVIEWREPLY => Resource.String.material_icon_people_interview,
                    Constants.ACTIVITY_VIEW_SHARE => Resource.String.iconic_share,
                    Constants.ACTIVITY_VIEW_JOB => Resource.String.belrelix_positions,
                    Constants.ACTIVITY_VIEW_CAMPAIGN => Resource.String.fa_feed,
                    Constants.ACTIVITY_VIEW_GDPR_ERASED => Resource.String.fa_gdprShield,
                    _ => Resource.String.icon_info
                };
                FontIcons.SetIconForImageView(ItemView.Context, ivATIcon, icon, Resource.Color.blue, IconSizes.ICON_24);
            }
        }

        public partial class ViewHolderActivityTypeMail : RecyclerView.ViewHolder
        {
            public ImageView ivATIconMail, ivExpand, ivCollapse;
            public TextView tvATTitleMail, tvATContentMail, tvATTimeMail, tvActScheduled, tvActStatus;
            public LinearLayout linATMailContent, linMail, linAttachment;

            public ViewHolderActivityTypeMail(View itemView) : base(itemView)
            {
                ivATIconMail = itemView.FindViewById<ImageView>(Resource.Id.ivATIconMail);
                ivExpand = itemView.FindViewById<ImageView>(Resource.Id.ivExpand);
                ivCollapse = itemView.FindViewById<ImageView>(Resource.Id.ivCollapse);
                tvATTitleMail = itemView.FindViewById<TextView>(Resource.Id.tvATTitleMail);
                tvATContentMail = itemView.FindViewById<TextView>(Resource.Id.tvATContentMail);
                tvATTimeMail = itemView.FindViewById<TextView>(Resource.Id.tvATTimeMail);
                tvActScheduled = itemView.FindViewById<TextView>(Resource.Id.tvActScheduled);
                tvActStatus = itemView.FindViewById<TextView>(Resource.Id.tvActStatus);
                linATMailContent = itemView.FindViewById<LinearLayout>(Resource.Id.linATMailContent);
                linMail = itemView.FindViewById<LinearLayout>(Resource.Id.linMail);
                linAttachment = itemView.FindViewById<LinearLayout>(Resource.Id.linAttachment);
                SetIcons();
            }
        }

        /// <summary>
        /// The loading row and the empty row; nothing in them is bound.
        /// </summary>
        public class ViewHolderLoading : RecyclerView.ViewHolder
        {
            public ViewHolderLoading(View itemView) : base(itemView)
            {
            }
        }
        #endregion
    }
}
