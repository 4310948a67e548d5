using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;
using Belrelix.Models;
using Belrelix.Utility;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// Contact list rows: picture, name (or organisation), organisation, first email and first
    /// phone. A loading footer row is kept last while more pages exist.
    /// </summary>
    public class AdapterContacts : PagedAdapter<CrmContacts>
    {
        Context context;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, CrmContacts item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterContacts(Context _context)
        {
            context = _context;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linContact;
            public Refractored.Controls.CircleImageView cvContact;
            public TextView tvContactName, tvContactOrg, tvContactEmail, tvContactPhone;

            public ViewHolder(View itemView) : base(itemView)
            {
                linContact = itemView.FindViewById<LinearLayout>(Resource.Id.linContact);
                cvContact = itemView.FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.cvContact);
                tvContactName = itemView.FindViewById<TextView>(Resource.Id.tvContactName);
                tvContactOrg = itemView.FindViewById<TextView>(Resource.Id.tvContactOrg);
                tvContactEmail = itemView.FindViewById<TextView>(Resource.Id.tvContactEmail);
                tvContactPhone = itemView.FindViewById<TextView>(Resource.Id.tvContactPhone);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_contact, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            string org = StringFormatters.GetContactOrg(item.Organisation);
            vh.tvContactName.Text = item.IsContact ? StringFormatters.FullName(item.FirstName, item.LastName) : org;
            // An organisation's own name is already the title, so the organisation line is for people.
            SetText(vh.tvContactOrg, item.IsContact ? org : null);
            SetText(vh.tvContactEmail, StringFormatters.GetContactEmail(item.Emails));
            SetText(vh.tvContactPhone, StringFormatters.GetContactPhn(item.Phones));
            if (!string.IsNullOrWhiteSpace(item.ProfilePicId))
            {
                var url = FetchUserPictures.GetContactPictureURL(item.ProfilePicId, ImageSize.SIZE_SMALL, item.ModifiedAt.ToString());
                Glide.With(context).Load(url).Apply(new RequestOptions().FitCenter().Placeholder(Resource.Drawable.icon_contact).DontAnimate()).Into(vh.cvContact);
            }
            else
                AppHelper.LoadDefaultContactImage(vh.cvContact, item.IsContact);

            if (!vh.linContact.HasOnClickListeners)
                vh.linContact.Click += delegate { listener?.OnItemClick(vh.linContact, items[vh.AdapterPosition]); };
        }

        /// <summary>
        /// Blank values hide their line.
        /// </summary>
        internal static void SetText(TextView tv, string text)
        {
            tv.Text = text;
            tv.Visibility = string.IsNullOrWhiteSpace(text) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
