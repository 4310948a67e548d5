using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;
using Belrelix.Models.Contacts;
using Belrelix.Utility;
using static Belrelix.Entities.ActivityFeedEnum;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// A contact's activity feed: who did what, the object's text, how long ago, and the object's
    /// attachments, each of which reports its click. A loading footer row is kept last while more
    /// pages exist.
    /// </summary>
    public class AdapterActivityFeed : PagedAdapter<ActFeed>
    {
        Context context;
        string contactId;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, FileUploadAttribute item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterActivityFeed(Context _context, string _contactId)
        {
            context = _context;
            contactId = _contactId;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public ImageView ivFeedIcon;
            public TextView tvFeedTitle, tvFeedContent, tvFeedTime;
            public LinearLayout linFeedAttachments;

            public ViewHolder(View itemView) : base(itemView)
            {
                ivFeedIcon = itemView.FindViewById<ImageView>(Resource.Id.ivFeedIcon);
                tvFeedTitle = itemView.FindViewById<TextView>(Resource.Id.tvFeedTitle);
                tvFeedContent = itemView.FindViewById<TextView>(Resource.Id.tvFeedContent);
                tvFeedTime = itemView.FindViewById<TextView>(Resource.Id.tvFeedTime);
                linFeedAttachments = itemView.FindViewById<LinearLayout>(Resource.Id.linFeedAttachments);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_activity_feed, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            string action;
            int icon;
            switch (item.activityViewType)
            {
                case (int)ActivityVerbContact.candidateshared: action = "shared the candidate"; icon = Resource.String.iconic_share; break;
                case (int)ActivityVerbContact.imported: action = "imported"; icon = Resource.String.icon_user; break;
                case (int)ActivityVerbContact.createnote: action = "added a comment"; icon = Resource.String.belrelix_commented; break;
                case (int)ActivityVerbContact.createtodo: action = "added a task"; icon = Resource.String.belrelix_dig_task; break;
                case (int)ActivityVerbContact.completedtodo: action = "completed a task"; icon = Resource.String.check_circle; break;
                case (int)ActivityVerbContact.created: action = "created"; icon = Resource.String.icon_contact; break;
                case (int)ActivityVerbContact.assigned: action = "assigned"; icon = Resource.String.Owner_Add_Remove; break;
                case (int)ActivityVerbContact.removed: action = "removed"; icon = Resource.String.Owner_Remove; break;
                case (int)ActivityVerbContact.smsSent: action = "sent an SMS"; icon = Resource.String.belrelix_sms; break;
                case (int)ActivityVerbContact.emailSent: action = "sent an email"; icon = Resource.String.belrelix_mail; break;
                case (int)ActivityVerbContact.emailReceived: action = "received an email"; icon = Resource.String.belrelix_mail; break;
                default: action = "added to a campaign"; icon = Resource.String.fa_feed; break;
            }
            FontIcons.SetIconForImageView(context, vh.ivFeedIcon, icon, Resource.Color.general, IconSizes.ICON_24);
            // An organisation's feed also carries its contacts' activities, which name their contact.
            vh.tvFeedTitle.Text = item.Actor?.Name + " " + action + (item.Target != null && item.Target.Id != contactId ? " on " + item.Target.Name : string.Empty);
            AdapterContacts.SetText(vh.tvFeedContent, StringFormatters.RemoveHtmlTags(item.Object?.Name));
            AdapterContacts.SetText(vh.tvFeedTime, item.CreatedAt.HasValue ? DateTimeFormater.TimeAgo(item.CreatedAt.Value) : null);

            vh.linFeedAttachments.RemoveAllViews();
            var attachments = item.Object?.Detail?.Documents;
            if (attachments != null)
            {
                foreach (var attachment in attachments)
                {
                    var tvAttachment = (TextView)LayoutInflater.From(context).Inflate(Resource.Layout.row_feed_attachment, vh.linFeedAttachments, false);
                    tvAttachment.Text = attachment.Name;
                    FileHelper.ExtensionIcon(context, attachment.Name, tvAttachment);
                    tvAttachment.Click += delegate { listener?.OnItemClick(tvAttachment, attachment); };
                    vh.linFeedAttachments.AddView(tvAttachment);
                }
            }
        }
    }
}
