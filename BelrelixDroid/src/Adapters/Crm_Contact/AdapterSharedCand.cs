using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Request;
using Belrelix.Droid.AndroidHelpers;
using Belrelix.Helpers;
using Belrelix.Models.Contacts;
using Belrelix.Utility;
using static Belrelix.Entities.BelrelixEntity;

namespace Belrelix.Droid.Adapters.Crm_Contact
{
    /// <summary>
    /// Candidates shared with a contact: picture, name, primary job and rating. A loading footer
    /// row is kept last while more pages exist.
    /// </summary>
    public class AdapterSharedCand : PagedAdapter<SharedCandidate>
    {
        Context context;
        OnItemClickListener listener;

        public interface OnItemClickListener
        {
            void OnItemClick(View v, SharedCandidate item);
        }

        public void SetItemClickListner(OnItemClickListener clicklisterner)
        {
            listener = clicklisterner;
        }

        public AdapterSharedCand(Context _context)
        {
            context = _context;
        }

        public class ViewHolder : RecyclerView.ViewHolder
        {
            public LinearLayout linSharedCandidate;
            public Refractored.Controls.CircleImageView cvSharedCand;
            public TextView tvSharedCandName, tvSharedCandJob;
            public RatingBar rbSharedCand;

            public ViewHolder(View itemView) : base(itemView)
            {
                linSharedCandidate = itemView.FindViewById<LinearLayout>(Resource.Id.linSharedCandidate);
                cvSharedCand = itemView.FindViewById<Refractored.Controls.CircleImageView>(Resource.Id.cvSharedCand);
                tvSharedCandName = itemView.FindViewById<TextView>(Resource.Id.tvSharedCandName);
                tvSharedCandJob = itemView.FindViewById<TextView>(Resource.Id.tvSharedCandJob);
                rbSharedCand = itemView.FindViewById<RatingBar>(Resource.Id.rbSharedCand);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewHolderLoading.VIEW_TYPE_LOADING)
                return new ViewHolderLoading(parent);
            return new ViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_shared_candidate, parent, false));
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (!(holder is ViewHolder vh))
                return;
            var item = items[position];
            vh.tvSharedCandName.Text = item.FullName;
            AdapterContacts.SetText(vh.tvSharedCandJob, item.PrimaryJobName);
            vh.rbSharedCand.Rating = StringFormatters.GetRatingScore(item.Rating);
            if (!string.IsNullOrWhiteSpace(item.ProfilePictureId))
            {
                var url = FetchUserPictures.GetCandidatePictureURL(item.Id, ImageSize.SIZE_SMALL, item.DateModified);
                Glide.With(context).Load(url).Apply(new RequestOptions().FitCenter().Placeholder(Resource.Drawable.candidate_avatar).DontAnimate()).Into(vh.cvSharedCand);
            }
            else
                AppHelper.LoadDefaultImage(vh.cvSharedCand);

            if (!vh.linSharedCandidate.HasOnClickListeners)
                vh.linSharedCandidate.Click += delegate { listener?.OnItemClick(vh.linSharedCandidate, items[vh.AdapterPosition]); };
        }
    }
}
